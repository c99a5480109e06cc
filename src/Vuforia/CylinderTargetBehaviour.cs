namespace Vuforia
{
    /// <summary>
    /// A inanimate cylindrical target used for tracking. The target is static and has a cylindrical
    /// shape. The trackable has the same dimensions as the physical object, so it can accurately
    /// augment it. The cylinder target is designed to work with cylinders in general, i.e. it need
    /// not be symmetric in the horizontal direction.
    /// </summary>
    public class CylinderTargetBehaviour : CylinderTargetAbstractBehaviour
    {
        
    }
}
