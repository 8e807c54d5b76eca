/*
 * Adds nothing; it makes CylinderTargetAbstractBehaviour usable as a concrete component.
 */
using UnityEngine;

namespace Vuforia
{
    public class CylinderTargetBehaviour : CylinderTargetAbstractBehaviour
    {
    }
}
