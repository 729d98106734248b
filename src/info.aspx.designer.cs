public partial class info
{
    protected Qian81.Span.Span infotitle;

    protected Qian81.Span.Span infostitle;

    protected Qian81.Span.Span infotext;
}
