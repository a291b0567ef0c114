/*
 * Splits world space into axis-aligned cubes with edge gridSize, keeping one Cluster per occupied
 * cube, created on demand in GetClusterFor from the rounded position of an object. Clusters
 * removed through RemoveCluster are cleared and pooled in recycledClusters, and GetFreshCluster
 * reuses them before constructing new ones, giving each a rising frameCheckOffset. Each Cluster
 * derives its visibility from frustum tests on its bounds and its distance from the nearest camera
 * position to its center. Its queue overrides only warn when an object has left the cube.
 */
using DigitalOpus.MB.Core;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace DigitalOpus.MB.Lod
{
    /// <summary>
    /// This cluster type works by placing objects in a world space grid of clusters.
    /// The advantage of this is that it is easy for imposters to pop between levels and
    /// work regardless of whether the player is close to the imposter. If the player comes around a corner
    /// the imposter will appear.
    /// </summary>
    [System.Serializable]
    public class LODClusterManagerGrid : LODClusterManager
    {
        /// <summary>
        /// Edge length of each cubic cluster in world units; cell centers fall on multiples of it.
        /// </summary>
        public int _gridSize = 250;
        private MB2_LogLevel _LOG_LEVEL = MB2_LogLevel.info;

        /// <summary>
        /// Active clusters, searched in order by GetClusterContaining, so where cubes share a face
        /// the first match wins.
        /// </summary>
        public List<Cluster> clusters = new List<Cluster>();
        /// <summary>
        /// Cleared clusters kept for reuse by GetFreshCluster, which takes from the end.
        /// </summary>
        private List<Cluster> recycledClusters = new List<Cluster>();

        private MB2_LODManager.BakerPrototype _bakerPrototype;

        /// <summary>
        /// Handed out and then incremented for each cluster obtained, including reused ones.
        /// </summary>
        private int nextFrameCheckOffset;

        public LODClusterManagerGrid(MB2_LODManager.BakerPrototype bp)
        {
            this._bakerPrototype = bp;
        }

        public MB2_LogLevel LOG_LEVEL
        {
            get { return _LOG_LEVEL; }
            set { _LOG_LEVEL = value; }
        }

        public int gridSize
        {
            set
            {
                // Refused once clusters exist, because their bounds were built from the old size.
                if (clusters.Count > 0)
                {
                    MB2_Log.Log(MB2_LogLevel.error, "Can't change the gridSize once clusters exist.", LOG_LEVEL);
                }
                else
                {
                    _gridSize = value;
                }
            }
            get { return _gridSize; }
        }

        public MB2_LODManager.BakerPrototype GetBakerPrototype()
        {
            return _bakerPrototype;
        }

        /// <summary>
        /// Grid clusters do not support skinned meshes.
        /// If you need to use skinned meshes you should switch to the simple cluster.
        /// </summary>
        public void UpdateSkinnedMeshApproximateBounds()
        {
            Debug.LogError("Grid clusters cannot be used for skinned meshes");
        }

        public void Destroy()
        {
            for (int i = clusters.Count - 1; i >= 0; i--)
            {
                clusters[i].Destroy();
            }
            clusters.Clear();
            recycledClusters.Clear();
        }

        /// <summary>
        /// Gets the grid cluster containing the LOD, creating one if none exists.
        /// </summary>
        /// <param name="lod"></param>
        /// <returns></returns>
        public LODCluster GetClusterFor(MB2_LOD lod)
        {
            // Each coordinate is rounded to the nearest multiple of gridSize to find the cell
            // center. Example with 250: x = 380 gives 380/250 = 1.52, which rounds to 2, so the
            // center is 500 and the cell spans 375 to 625.
            Vector3 p = lod.transform.position;
            Cluster c = GetClusterContaining(p);
            if (c == null)
            {
                Vector3 centerGrid = new Vector3(_gridSize * Mathf.Round((float)p.x / _gridSize),
                    _gridSize * Mathf.Round((float)p.y / _gridSize),
                    _gridSize * Mathf.Round((float)p.z / _gridSize));
                // The new cluster spans gridSize on each axis, so neighbouring cells meet exactly
                // at the half-way planes.
                c = GetFreshCluster(new Bounds(centerGrid, new Vector3(_gridSize, _gridSize, _gridSize)));
                clusters.Add(c);
                MB2_Log.Log(MB2_LogLevel.debug, "Created new Cluster " + c.bounds, LOG_LEVEL);
            }
            return c;
        }

        public class Cluster : ClusterBase
        {
            public Bounds bounds;
            public Cluster(Bounds b, MB2_MeshBaker meshBaker, LODClusterManagerGrid c) : base(meshBaker, c)
            {
                this.bounds = b;
            }

            /// <summary>
            /// Visible if its bounds pass any one camera's frustum plane set. The distance is the
            /// smallest squared distance from any camera position to the bounds center. With no
            /// cameras the cluster stays invisible at infinite distance.
            /// </summary>
            public override void PrePrioritize(Plane[][] fustrum, Vector3[] cameraPositions)
            {
                isVisible = false;
                for (int i = 0; i < fustrum.Length; i++)
                {
                    if (GeometryUtility.TestPlanesAABB(fustrum[i], bounds))
                    {
                        isVisible = true;
                        break;
                    }
                }
                distSquaredToPlayer = float.PositiveInfinity;
                for (int i = 0; i < cameraPositions.Length; i++)
                {
                    float sqMag = (cameraPositions[i] - bounds.center).sqrMagnitude;
                    if (distSquaredToPlayer > sqMag)
                    {
                        distSquaredToPlayer = sqMag;
                    }
                }
            }

            public override void AddGameObjectToAddQueue(MB2_LOD toAdd, MB2_LODManager.ChangeType changeType, bool immediate = false)
            {
                // Only logs an error: the object is queued here anyway even if it has moved out of
                // the cube.
                if (!bounds.Contains(toAdd.transform.position))
                {
                    Debug.LogError("Object " + toAdd + " at position " + toAdd.transform.position + " has moved outside cluster bounds " + this.bounds + "."+
                        " Grid Cluster Combiner does not support objects move outside the cluster bounds after they have been assigned to a cluster.");
                }
                base.AddGameObjectToAddQueue(toAdd, changeType, immediate);
            }

            public override void AddGameObjectToUpdateQueue(MB2_LOD toUpdate, MB2_LODManager.ChangeType changeType, bool immediate = false)
            {
                if (!bounds.Contains(toUpdate.transform.position))
                {
                    Debug.LogError("Object " + toUpdate + " at position " + toUpdate.transform.position + " has moved outside cluster bounds " + this.bounds + "." +
                        " Grid Cluster Combiner does not support objects move outside the cluster bounds after they have been assigned to a cluster.");
                }
                base.AddGameObjectToUpdateQueue(toUpdate, changeType, immediate);
            }
        }

        /// <summary>
        /// Get the Cluster containing the point
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        Cluster GetClusterContaining(Vector3 v)
        {
            for (int i = 0; i < clusters.Count; i++)
            {
                if (clusters[i].bounds.Contains(v)) return clusters[i];
            }
            return null;
        }


        Cluster GetClusterIntersecting(Bounds b)
        {
            for (int i = 0; i < clusters.Count; i++)
            {
                Bounds a = clusters[i].bounds;
                // Strict comparisons, so cubes that only share a face with b do not count as
                // intersecting.
                if (a.min.x < b.max.x && a.max.x > b.min.x &&
                    a.min.y < b.max.y && a.max.y > b.min.y &&
                    a.min.z < b.max.z && a.max.z > b.min.z) return clusters[i];
            }
            return null;
        }

        public void RemoveCluster(Bounds b)
        {
            // Only the first intersecting cluster is removed per call, and it goes to the pool
            // after Clear.
            Cluster c = GetClusterIntersecting(b);
            if (c != null)
            {
                clusters.Remove(c);
                RecycleCluster(c);
            }
        }

        public void Clear()
        {
            // Clusters dropped here are cleared but not added to recycledClusters, unlike
            // RemoveCluster.
            for (int i = clusters.Count - 1; i >= 0; i--)
            {
                clusters[i].Clear();
                clusters.RemoveAt(i);
            }
        }

        private void RecycleCluster(Cluster c)
        {
            if (c == null) return;
            MB2_Log.Log(MB2_LogLevel.debug, "LODClusterManagerGrid.RecycleCluster", LOG_LEVEL);
            c.Clear();
            // The check keeps a cluster from entering the pool twice.
            if (!recycledClusters.Contains(c))
            {
                recycledClusters.Add(c);
            }
        }

        private Cluster GetFreshCluster(Bounds b)
        {
            Cluster c = null;
            if (recycledClusters.Count > 0)
            {
                c = recycledClusters[recycledClusters.Count - 1];
                recycledClusters.RemoveAt(recycledClusters.Count - 1);
                // A reused cluster keeps its combiner and settings and only gets new bounds.
                c.bounds = b;
            }
            else
            {
                c = new Cluster(b, _bakerPrototype.meshBaker, this);
            }
            c.frameCheckOffset = nextFrameCheckOffset++;

            return c;
        }

        /// <summary>
        /// Draws a cube for every cluster. 
        /// For debugging.
        /// </summary>
        public void DrawGizmos()
        {
            for (int i = 0; i < this.clusters.Count; i++)
            {
                Gizmos.DrawWireCube(clusters[i].bounds.center, clusters[i].bounds.size);
            }
        }

        /// <summary>
        /// This is used by the assertion in the Update function in MB2_LODManager during development.
        /// </summary>
        public void CheckIntegrity()
        {
            // Pooled clusters are checked too; after Clear their sets are empty, so nothing in
            // them should be reported.
            for (int i = 0; i < clusters.Count; i++)
            {
                clusters[i].CheckIntegrity();
            }
            for (int i = 0; i < this.recycledClusters.Count; i++)
            {
                recycledClusters[i].CheckIntegrity();
            }
        }
    } //end MB2_LODClusterManagerGrid class
} //end namespace
