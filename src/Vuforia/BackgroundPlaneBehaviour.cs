namespace Vuforia
{
    /// <summary>
    ///         This behaviour renders the video background of the application. Place it
    ///         under the camera in your scene hierarchy.
    /// </summary>
    /// 
    /// <seealso cref="BackgroundPlaneAbstractBehaviour"/>
    public class BackgroundPlaneBehaviour : BackgroundPlaneAbstractBehaviour
    {
    }
}
