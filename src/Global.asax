<%@ Application Inherits="TelerikMVCTestRazor.MvcApplication" Language="C#" %>
