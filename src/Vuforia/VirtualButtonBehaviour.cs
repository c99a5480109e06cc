namespace Vuforia
{
    /// <summary>
    /// A MonoBehaviour that implements the VirtualButtonAbstractBehaviour.
    /// </summary>
    public class VirtualButtonBehaviour : VirtualButtonAbstractBehaviour
    {
    }
}
