// Stand-in for UMA: the humanoid DNA values, a skeleton over a bone tree, and the converter that shapes the
// skeleton from the DNA (its overall height and width scale the skeleton's root).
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
        internal Transform mRoot;

        public UMASkeleton(Transform root)
        {
            mRoot = root;
        }

        /// <summary>Forgets the bones; the skeleton shapes nothing after this.</summary>
        public void ClearBoneHashes()
        {
            mRoot = null;
        }
    }

    public class HumanoidDNAConverterBehaviour : MonoBehaviour
    {
        public void ApplyDnaAction(UMADnaHumanoid umaDna, UMASkeleton skeleton)
        {
            if (umaDna != null && skeleton != null && skeleton.mRoot != null)
            {
                skeleton.mRoot.localScale = new Vector3(umaDna.width, umaDna.height, umaDna.width);
            }
        }
    }
}
