<%@ Application Language="C#" %>
<script runat="server">
void Application_Start(object sender, EventArgs e)
{
    new CacheTimer().RegistCacheTimmer();
}
</script>
