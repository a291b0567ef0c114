// Stand-in for UMA: the humanoid DNA values, a skeleton and the converter that shapes a skeleton from the DNA. A
// skeleton holds no bones here, so the converter has nothing to shape.
using UnityEngine;

namespace UMA
{
    public class UMADnaHumanoid
    {
        public float height;
        public float width;
        public float breastSize;
        public float neckThickness;
        public float headSize;
        public float waist;
        public float shoulderSize;
        public float armLength;
        public float armWidth;
        public float forearmLength;
        public float forearmWidth;
        public float handsSize;
        public float legsSize;
        public float foreLegSize;
        public float feetSize;
    }

    public class UMASkeleton
    {
        public void ClearBoneHashes()
        {
        }
    }

    public class HumanoidDNAConverterBehaviour : MonoBehaviour
    {
        public void ApplyDnaAction(UMADnaHumanoid umaDna, UMASkeleton skeleton)
        {
        }
    }
}
