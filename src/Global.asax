<%@ Application Language="C#" %>
<script runat="server">
static System.Threading.Timer poll;
void Application_Start(object sender, EventArgs e)
{
    CacheTimer timer = new CacheTimer();
    timer.RegistCacheTimmer();
    // Mono's cache starts no timer for an item added after its last timed item expired, but it
    // expires an item when it is read: reading it every second lets it expire on time.
    poll = new System.Threading.Timer(o => HttpRuntime.Cache.Get(timer.cacheKeyName), null, 1000, 1000);
}
</script>
