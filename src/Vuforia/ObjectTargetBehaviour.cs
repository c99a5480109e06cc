namespace Vuforia
{
    /// <summary>
    /// A MonoBehaviour that implements the ObjectTargetAbstractBehaviour.
    /// </summary>
    public class ObjectTargetBehaviour : ObjectTargetAbstractBehaviour
    {
    }
}
