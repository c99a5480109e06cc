namespace Vuforia
{
    /// <summary>
    /// A MonoBehaviour that implements the MaskOutAbstractBehaviour.
    /// </summary>
    public class MaskOutBehaviour : MaskOutAbstractBehaviour
    {
    }
}
