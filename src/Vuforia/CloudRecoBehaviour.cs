/*
 * Concrete cloud recognition component that adds nothing to CloudRecoAbstractBehaviour.
 */
namespace Vuforia
{
    public class CloudRecoBehaviour : CloudRecoAbstractBehaviour
    {
        
    }
}
