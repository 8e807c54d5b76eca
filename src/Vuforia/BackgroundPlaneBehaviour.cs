using UnityEngine;

namespace Vuforia
{
    /// <summary>
    /// Empty class to expose the background plane behaviour to the inspector
    /// </summary>
    public class BackgroundPlaneBehaviour : BackgroundPlaneAbstractBehaviour
    {
    }
}
