<%@ Application Inherits="KsięgaGości.Global" Language="C#" %>
