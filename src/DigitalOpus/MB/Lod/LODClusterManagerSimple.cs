using DigitalOpus.MB.Core;
using UnityEngine;
using UnityEngine.Rendering;

namespace DigitalOpus.MB.Lod
{
    /// <summary>
    /// The Simple cluster type uses a single cluster. Good for prototyping, testing small levels.
    /// Works well in the editor but performance is not as good during gameplay. Does not work well 
    /// with skinned meshes. Get a quick idea of how your objects will look with imposters.Then bake then as LODClusterManagerGrid
    /// Make sure to premultiply your imposters before using this cluster type at runtime 
    /// in the player or else your objects will appear black.
    /// </summary>
    public class LODClusterManagerSimple : LODClusterManager
    {

        public class Cluster : ClusterBase
        {
            public Cluster(MB2_MeshBaker meshBaker, LODClusterManager manager) : base(meshBaker, manager)
            {
                // Neither value is changed later, because PrePrioritize does nothing for this
                // cluster.
                this.isVisible = true;
                this.distSquaredToPlayer = 0f;
            }

            public override void PrePrioritize(Plane[][] fustrum, Vector3[] cameraPositions)
            {
                //do nothing
            }
        }

        /// <summary>
        /// This value is only stored. The cluster's vertex cap comes from the baker prototype in
        /// ClusterBase.
        /// </summary>
        private int _maxVertsInMesh;
        public Cluster cluster;

        private MB2_LODManager.BakerPrototype _bakerPrototype;

        [System.NonSerialized]
        private MB2_LogLevel _LOG_LEVEL = MB2_LogLevel.info;

        public LODClusterManagerSimple(MB2_LODManager.BakerPrototype bp)
        {
            this._bakerPrototype = bp;
            // The single cluster is created up front. GetClusterFor returns it for every LOD,
            // whatever its position.
            cluster = new Cluster(bp.meshBaker, this);
        }

        public MB2_LogLevel LOG_LEVEL
        {
            get { return this._LOG_LEVEL; }
            set { this._LOG_LEVEL = value; }
        }

        public int maxVertsInMesh
        {
            get { return _maxVertsInMesh; }
            set { _maxVertsInMesh = value; }
        }

        public MB2_LODManager.BakerPrototype GetBakerPrototype()
        {
            return _bakerPrototype;
        }

        public void Destroy()
        {
            this.cluster.Destroy();
        }

        /// <summary>
        /// Gets the simple cluster singleton.
        /// </summary>
        /// <param name="lod"></param>
        /// <returns></returns>
        public LODCluster GetClusterFor(MB2_LOD lod)
        {
            return this.cluster;
        }

        public void PrePrioritize(Camera c, Vector3 playerPos)
        {
            //do nothing
        }

        /// <summary>
        /// The single cluster is never removed.
        /// </summary>
        public void RemoveCluster(Bounds c)
        {
            //do nothing,
        }

        public void Clear()
        {
            cluster.Clear();
        }

        /// <summary>
        /// Draws a cube for every cluster. 
        /// For debugging.
        /// </summary>
        public void DrawGizmos()
        {
            //do nothing, there are no clusters
        }

        /// <summary>
        /// This is used by the assertion in the Update function in MB2_LODManager during development.
        /// </summary>
        public void CheckIntegrity()
        {
        }

        /// <summary>
        /// Make sure to call this if you are using skinned meshes and have swiched the camera viewpoint.
        /// </summary>
        public void UpdateSkinnedMeshApproximateBounds()
        {
            this.cluster.UpdateSkinnedMeshApproximateBounds();
        }
    } //end MB2_LODClusterManagerSimple class
} //end namespace
