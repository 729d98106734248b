public partial class ascx_default
{
    protected Qian81.Span.Span dinfo;
}
