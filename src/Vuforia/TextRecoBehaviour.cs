namespace Vuforia
{
    /// <summary>
    /// A MonoBehaviour that implements the TextRecoAbstractBehaviour.
    /// </summary>
    public class TextRecoBehaviour : TextRecoAbstractBehaviour
    {
    }
}
