<%@ Page Language="C#" Inherits="bpic" %>
