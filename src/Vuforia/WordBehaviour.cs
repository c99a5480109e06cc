namespace Vuforia
{
    /// <summary>
    /// A MonoBehaviour that implements the WordAbstractBehaviour.
    /// </summary>
    public class WordBehaviour : WordAbstractBehaviour
    {
    }
}
