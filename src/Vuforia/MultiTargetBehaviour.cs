namespace Vuforia
{
    /// <summary>
    /// A MonoBehaviour that implements the MultiTargetAbstractBehaviour.
    /// </summary>
    public class MultiTargetBehaviour : MultiTargetAbstractBehaviour
    {
    }
}
