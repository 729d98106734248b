<%@ Page Language="C#" Inherits="message" %>
