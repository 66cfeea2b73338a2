/// <summary>
/// The second checkpoint chain, apart from WayPoint's: its own start and next.
/// </summary>
public class WayPoint2 : WayPointChain<WayPoint2>
{
}
