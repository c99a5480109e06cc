namespace Vuforia
{
    /// <summary>
    /// A MonoBehaviour that implements the TurnOffAbstractBehaviour.
    /// </summary>
    public class TurnOffBehaviour : TurnOffAbstractBehaviour
    {
    }
}
