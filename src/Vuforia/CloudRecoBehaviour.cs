using UnityEngine;

namespace Vuforia
{
    /// <summary>
    /// Empty class to expose the Cloud Recognition functionalities to the inspector
    /// </summary>
    public class CloudRecoBehaviour : CloudRecoAbstractBehaviour
    {
    }
}
