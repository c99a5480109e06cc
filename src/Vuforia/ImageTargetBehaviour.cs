namespace Vuforia
{
    /// <summary>
    /// A MonoBehaviour that implements the ImageTargetAbstractBehaviour.
    /// This component is used to instantiate ImageTarget objects at runtime.
    /// </summary>
    public class ImageTargetBehaviour : ImageTargetAbstractBehaviour
    {
    }
}
