/*
 * Reads groups, their members and relationships between subjects from an Oracle database and maps
 * the rows onto the service's Group, GroupMember and SubjectRelationship types. GetBySubject and
 * SearchGroup first find matching group ids, then call GetById for each id, which runs its own
 * queries for the group row and its members. Every query goes through the lazily created DB
 * connection wrapper held in a static field. Membership and relationship rows count only while
 * SYSDATE falls between their VALIDFROM and VALIDTO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Configuration;

using cz.belletix.db;

namespace SubjebelleTixService
{
	public class GroupBll
	{
		/// <summary>
		/// Static, so one DBLib instance is shared by all callers for the life of the process; read
		/// it through the DB property, which creates it on first use.
		/// </summary>
		private static DBLib mDB;

		/// <summary>
		/// Vrací skupinu podle IdGroup
		/// </summary>
		public static Group GetById(string GroupId)
		{
			ParameterCollection pc = new ParameterCollection(DB);
			string sql = @"SELECT IDGROUP, NAME, CODE, TIGERCODE, QUOTED FROM ESSK_GROUP WHERE IDGROUP = @ID";
			
			pc.AddLong("ID", GroupId);
			
			DataTable dt = new DataTable();
			DB.FillDataTable(dt, sql, pc);

			// An unknown id gives null rather than an exception, so callers must check for null.
			if (dt.Rows.Count == 0) // Nenalezena
				return null;

			Group ret = new Group();
			// The id is parsed from the input string, so a non-numeric value or one beyond Int32
			// range throws here after the row was found.
			ret.Id = Convert.ToInt32(GroupId);
			ret.Name = dt.Rows[0]["NAME"].ToString();
			ret.Code = dt.Rows[0]["CODE"].ToString();
			ret.TigerCode = dt.Rows[0]["TIGERCODE"].ToString();
			// Only the exact value "Y" means quoted; "N", an empty value or any other text gives
			// false.
			ret.Quoted = dt.Rows[0]["QUOTED"].ToString() == "Y";
			// Naplněni členů skupiny
			ret.GroupMember = GetGroupMembers(GroupId);

			return ret;
		}

		/// <summary>
		/// Vrací skupiny environment (ESSK), informačního systému subjektu (ESSZ/ESSI)
		/// podle IdSubject a typu skupiny
		/// </summary>
		public static Group[] GetBySubject(SubjectIdentifier si, string[] GroupType)
		{
			ParameterCollection pc = new ParameterCollection(DB);
			List<string> typeParams = new List<string>();
			// One numbered placeholder per type, e.g. {"A","B"} gives "@GT0, @GT1"; an empty array
			// gives IN (NULL), which matches no row, so the result is empty.
			for (int i = 0; i < GroupType.Length; i++)
				typeParams.Add("@GT" + i);
			// The DECODE ordering puts the subject's main group (IS_MAIN = 'Y') before the others.
			string sql = @"SELECT G.IDGROUP, G.NAME, G.CODE
							FROM ESSK_GROUP G
							JOIN SUBJECT_IN_ESSK SIG ON SIG.IDGROUP = G.IDGROUP
							JOIN SUBJECT S ON S.IDSUBJECT = SIG.IDSUBJECT
							WHERE SYSDATE BETWEEN SIG.VALIDFROM AND SIG.VALIDTO
							AND S.IDSUBJECT = @ID AND G.GROUPTYPE IN (" + (typeParams.Count > 0 ? string.Join(", ", typeParams) : "NULL") + @")
							ORDER BY DECODE(SIG.IS_MAIN, 'Y', 1, 2)";
			
			pc.AddString("ID", si.Value);
			for (int i = 0; i < GroupType.Length; i++)
				pc.AddString("GT" + i, GroupType[i]);
			
			DataTable dt = new DataTable();
			DB.FillDataTable(dt, sql, pc);

			List<Group> ret = new List<Group>();
			// Each row costs one more GetById call, which itself queries the members, so the
			// number of queries grows with the number of groups.
			foreach (DataRow r in dt.Rows)
				ret.Add(GetById(r["IDGROUP"].ToString()));

			return ret.ToArray();
		}

		/// <summary>
		/// Vrací členy skupiny
		/// </summary>
		private static GroupMember[] GetGroupMembers(string GroupId)
		{
			ParameterCollection pc = new ParameterCollection(DB);
			string sql = @"SELECT S.*
							FROM SUBJECT S
							JOIN SUBJECT_IN_ESSK SIG ON S.IDSUBJECT = SIG.IDSUBJECT
							WHERE SYSDATE BETWEEN SIG.VALIDFROM AND SIG.VALIDTO AND SIG.IDGROUP = @ID";

			pc.AddLong("ID", GroupId);

			DataTable dt = new DataTable();
			DB.FillDataTable(dt, sql, pc);
			
			List<GroupMember> ret = new List<GroupMember>();
			foreach (DataRow r in dt.Rows)
			{
				GroupMember m = new GroupMember();
				m.GroupIdentifier = new GroupIdentifier();
				m.GroupIdentifier.Value = GroupId;
				m.SubjectIdentifier = new SubjectIdentifier();
				m.SubjectIdentifier.Source = "ESSK";
				// Each member's identifier is its INFOKLIENT attribute, fetched with one query per
				// member; it is null when the attribute has no currently valid value.
				m.SubjectIdentifier.Value = GetSubjectAttribute(r["IDSUBJECT"], "INFOKLIENT");
				// The membership row carries no share, so the portion is always 0.
				m.SubjectPortion = 0;
				ret.Add(m);
			}

			return ret.ToArray();
		}

		/// <summary>
		/// Vrací skupiny, které odpovídají vyhledávané masce
		/// </summary>
		public static Group[] SearchGroup(string Code, string Value)
		{
			ParameterCollection pc = new ParameterCollection(DB);
			// [CODE] is a placeholder, replaced below by the column chosen by the search code.
			string sql = @"SELECT G.IDGROUP, G.NAME, G.CODE
							FROM ESSK_GROUP G
							WHERE UPPER([CODE]) LIKE UPPER(@V)
							ORDER BY [CODE]";

			// NAME is the only supported search code, matched case-insensitively; any other code
			// throws before the query runs.
			switch (Code.ToUpper())
			{
				case "NAME":
					sql = sql.Replace("[CODE]", "G.NAME");
					break;
				default:
					throw new NotImplementedException(string.Format("SearchMaskCode {0} not implemented", Code));
			}
			// '*' is the wildcard used by callers, turned into SQL '%', e.g. "Kat*" becomes
			// "Kat%", and the match ignores case.
			pc.AddString("V", Value.Replace('*', '%'));
			
			DataTable dt = new DataTable();
			DB.FillDataTable(dt, sql, pc);

			List<Group> ret = new List<Group>();
			foreach (DataRow r in dt.Rows)
				ret.Add(GetById(r["IDGROUP"].ToString()));

			return ret.ToArray();
		}

		/// <summary>
		/// Vrací subjekty, se kterymi je subjekt ve vymezenem vztahu
		/// </summary>
		public static SubjectRelationship[] GetRelationships(SubjectIdentifier SubjectIdentifier, string RelationshipDirection, string[] RelationshipType)
		{
			ParameterCollection pc = new ParameterCollection(DB);
			List<string> typeParams = new List<string>();
			for (int i = 0; i < RelationshipType.Length; i++)
				typeParams.Add("@RT" + i);
			string sql = @"SELECT R.IDSUPERORDINATE, R.IDSUBORDINATE, R.RELATIONSHIPTYPE, R.SUBJECTPORTION
							FROM SUBJECT_RELATIONSHIP R
							WHERE SYSDATE BETWEEN R.VALIDFROM AND R.VALIDTO
							AND [SUBJECT] = @ID AND R.RELATIONSHIPTYPE IN (" + (typeParams.Count > 0 ? string.Join(", ", typeParams) : "NULL") + ")";

			// SUPERORDINATE filters on the subordinate column, so it returns the rows in which the
			// given subject is subordinate, that is, its superordinates; SUBORDINATE does the
			// reverse.
			switch (RelationshipDirection.ToUpper())
			{
				case "SUPERORDINATE":
					sql = sql.Replace("[SUBJECT]", "R.IDSUBORDINATE");
					break;
				case "SUBORDINATE":
					sql = sql.Replace("[SUBJECT]", "R.IDSUPERORDINATE");
					break;
				default:
					throw new NotImplementedException(string.Format("RelationshipDirection {0} not implemented", RelationshipDirection));
			}
			pc.AddString("ID", SubjectIdentifier.Value);
			for (int i = 0; i < RelationshipType.Length; i++)
				pc.AddString("RT" + i, RelationshipType[i]);

			DataTable dt = new DataTable();
			DB.FillDataTable(dt, sql, pc);

			List<SubjectRelationship> ret = new List<SubjectRelationship>();
			foreach (DataRow r in dt.Rows)
			{
				SubjectRelationship rel = new SubjectRelationship();
				rel.Portion = Convert.ToDouble(r["SUBJECTPORTION"]);
				// Set so that the XML serializer writes Portion, which it would otherwise leave
				// out.
				rel.PortionSpecified = true;
				rel.RelationshipType = r["RELATIONSHIPTYPE"].ToString();
				rel.SubordinateSubjectIdentifier = new SubjectIdentifier() { Value = r["IDSUBORDINATE"].ToString() };
				rel.SuperordinateSubjectIdentifier = new SubjectIdentifier() { Value = r["IDSUPERORDINATE"].ToString() };
				ret.Add(rel);
			}

			return ret.ToArray();
		}

		/// <summary>
		/// Vrací hodnotu atributu pro subjekt
		/// </summary>
		private static string GetSubjectAttribute(object aIdSubject, string aAttrCode)
		{
			string sql  = @"SELECT SA.VALUE
							FROM SUBJECT_ATTRIBUTE SA JOIN ATTRIBUTE A ON A.IDATTRIBUTE = SA.IDATTRIBUTE WHERE SA.IDSUBJECT = @ID
							AND A.CODE = @CODE AND SYSDATE BETWEEN SA.VALIDFROM AND SA.VALIDTO";
			
			ParameterCollection pc = new ParameterCollection(DB);
			pc.AddLong("ID", aIdSubject);
			pc.AddString("CODE", aAttrCode);

			// Returns a single value from the query.
			return DB.GetResult(sql, pc);
		}

		protected static DBLib DB
		{
			get
			{
				// Created on first access from the "SD" connection string, then reused for every
				// later query.
				if (mDB == null)
				{
					string cs = ConfigurationManager.ConnectionStrings["SD"].ConnectionString;
					mDB = DBLib.CreateDBLib("Oracle", "", cs);
				}
				return mDB;
			}
		}
	}
}
