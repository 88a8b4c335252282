// Stand-in for iTween, an asset-store tween plug-in: only its ease names, which scripts keep as a field.
public class iTween
{
    public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad }
}
