namespace Vuforia
{
    /// <summary>
    /// The configuration that VuforiaBehaviourComponentFactory creates.
    /// </summary>
    public class VuforiaConfiguration : VuforiaAbstractConfiguration
    {
    }
}
