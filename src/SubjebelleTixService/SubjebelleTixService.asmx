<%@ WebService Language="C#" Class="SubjebelleTixService.SubjebelleTixService" %>
