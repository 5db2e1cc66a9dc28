<%@ Application CodeBehind="Global.asax.cs" Inherits="IPAddressCalculator.Global" Language="C#" %>
