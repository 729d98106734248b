<%@ Page Language="C#" Inherits="spic" %>
