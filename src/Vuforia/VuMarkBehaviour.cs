namespace Vuforia
{
    /// <summary>
    /// A MonoBehaviour that implements the VuMarkAbstractBehaviour.
    /// </summary>
    public class VuMarkBehaviour : VuMarkAbstractBehaviour
    {
    }
}
