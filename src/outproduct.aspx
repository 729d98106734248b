<%@ Page Language="C#" Inherits="outproduct" %>
