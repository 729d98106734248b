public partial class _500
{
    protected Qian81.Span.Span message;
}
