// Stand-in for the MegaFiers bend modifier: it keeps the bend angle; bending the mesh is a
// renderer's work and is not done here.
using UnityEngine;

public class MegaBend : MonoBehaviour
{
    public float angle;
}
