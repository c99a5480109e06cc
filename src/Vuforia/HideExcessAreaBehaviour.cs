namespace Vuforia
{
    /// <summary>
    ///         A component to hide excess area within a masking plane.
    /// </summary>
    public class HideExcessAreaBehaviour : HideExcessAreaAbstractBehaviour
    {
    }
}
