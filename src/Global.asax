<%@ Application Codebehind="Global.asax.cs" Inherits="Capatilityweek.Global" Language="C#" %>
