// Stand-in for iTween, an asset-store tween plug-in: the ease names that an inspector field picks from.
// Not iTween's code.
public class iTween
{
    public enum EaseType { linear }
}
