/*
 * Holds one combined mesh and three pending sets of LOD objects (add, delete, update), and applies
 * all pending changes in a single rebake. The queue methods move an MB2_LOD between the sets based
 * on its isInQueue and isInCombined flags, and notify it through its On... callbacks. IsDirty and
 * the NumDirty counters report pending work. Bake first caps how many objects may sit at each
 * level, then turns the sets into remove and add lists for MB2_MultiMeshCombiner, applies them,
 * empties the sets and calls each queued object's bake callback. Subclasses supply PrePrioritize
 * to set isVisible and distSquaredToPlayer; Clear and Destroy tear the cluster down.
 */
using DigitalOpus.MB.Core;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace DigitalOpus.MB.Lod
{

    /**
     *  Base class for the two types of clusters. It keeps track of queues.
     */ 
    public abstract class ClusterBase : LODCluster
    {
        /// <summary>
        /// Owns every baked mesh of this cluster; its meshCombiners entries are the sub-meshes
        /// created when the vertex limit set in the constructor is exceeded.
        /// </summary>
        public MB2_MultiMeshCombiner combinedMesh;
        /// <summary>
        /// Pending sets. As HashSets they hold an object at most once, and the queue methods remove
        /// an object from the other two sets before adding it to one.
        /// </summary>
        protected HashSet<MB2_LOD> gosToAdd;
        protected HashSet<MB2_LOD> gosToDelete;
        protected HashSet<MB2_LOD> gosToUpdate;
        /// <summary>
        /// Counts immediate requests, not distinct objects, so queuing the same object twice with
        /// immediate adds two. It is reset to 0 only by a bake that had work, or by Clear.
        /// </summary>
        protected int numBakeImmediately; //the total number of objects with immediate ==true

        /// <summary>
        /// Grid clusters get this from a counter that rises by one per cluster handed out (0, 1, 2,
        /// ...).
        /// </summary>
        public int frameCheckOffset; // used to spred out frame updates over several frames
        /// <summary>
        /// Squared distance, so callers compare it against squared ranges; grid clusters set it in
        /// PrePrioritize.
        /// </summary>
        public float distSquaredToPlayer;
        public bool isVisible;
       

        /// <summary>
        /// Set to null by Destroy, after which Bake and the queue methods would dereference null.
        /// </summary>
        protected LODClusterManager clusterManager;
        /// <summary>
        /// Implementations must set isVisible and distSquaredToPlayer from the camera frustum plane
        /// sets and the camera/player positions given.
        /// </summary>
        public abstract void PrePrioritize(Plane[][] cameraPlanes, Vector3[] playerPos);

        /// <summary>
        /// Settings come from two places: the vertex limit from the manager's baker prototype, and
        /// the render, lightmap and channel options from the meshBaker argument.
        /// </summary>
        public ClusterBase(MB2_MeshBaker meshBaker, LODClusterManager c)
        {
            clusterManager = c;
            combinedMesh = new MB2_MultiMeshCombiner();
            combinedMesh.maxVertsInMesh = c.GetBakerPrototype().maxVerticesPerCombinedMesh;
            SetMBValues(meshBaker);
            gosToAdd = new HashSet<MB2_LOD>();
            gosToDelete = new HashSet<MB2_LOD>();
            gosToUpdate = new HashSet<MB2_LOD>();            
        }

        public virtual LODClusterManager GetClusterManager()
        {
            return this.clusterManager;
        }

        /// <summary>
        /// Recalculates the skinned mesh approximate bounds based on the current position of the bones.
        /// </summary>
        public void UpdateSkinnedMeshApproximateBounds()
        {
            // Only skinned output has bones to measure; any other render type just logs a warning
            // and returns.
            if (combinedMesh.renderType != MB_RenderType.skinnedMeshRenderer)
            {
                Debug.LogWarning("Should not call UpdateSkinnedMeshApproximateBounds on a non skinned combined mesh");
                return;
            }
            // Sub-combiners with no mesh yet (null combinedMesh) are skipped.
            for (int i = 0; i < combinedMesh.meshCombiners.Count; i++)
            {
                MB2_MeshCombiner c = combinedMesh.meshCombiners[i].combinedMesh;
                if (c != null)
                {
                    combinedMesh.meshCombiners[i].combinedMesh.UpdateSkinnedMeshApproximateBounds();
                }
            }
        }

        public virtual bool IsVisible()
        {
            return this.isVisible;
        }

        public virtual int NumDirtyAdd()
        {
            return gosToAdd.Count;
        }

        /// <summary>
        /// Return the number of objects dirty and needing removal from the cluster.
        /// </summary>
        /// <returns></returns>
        public virtual int NumDirtyRemove()
        {
            return gosToDelete.Count;
        }

        public virtual int NumDirtyUpdate()
        {
            return gosToUpdate.Count;
        }

        public virtual int NumBakeImmediately()
        {
            return numBakeImmediately;
        }

        public virtual float DistSquaredToPlayer()
        {
            return this.distSquaredToPlayer;
        }

        public virtual int GetFrameCheckOffset()
        {
            return frameCheckOffset;
        }

        /// <summary>
        /// Baked objects go on the layer configured on the manager's baker prototype.
        /// </summary>
        public virtual void Bake()
        {
            BakeClusterCombiner(clusterManager.GetBakerPrototype().layer);
        }

        public virtual void SetMBValues(MB2_MeshBaker source)
        {
            combinedMesh.renderType = source.renderType;
            // Forced regardless of the source baker, because BakeClusterCombiner relabels the
            // children of resultSceneObject, which must exist in the scene.
            combinedMesh.outputOption = MB2_OutputOptions.bakeIntoSceneObject;            
            combinedMesh.lightmapOption = source.lightmapOption;
            combinedMesh.textureBakeResults = source.textureBakeResults;
            combinedMesh.doNorm = source.doNorm;
            combinedMesh.doTan = source.doTan;
            combinedMesh.doCol = source.doCol;
            combinedMesh.doUV = source.doUV;
            combinedMesh.doUV1 = source.doUV1;
        }

        /// <summary>
        /// Dirty when any set is non-empty or an immediate request is still counted.
        /// </summary>
        public virtual bool IsDirty()
        {
            if (gosToAdd.Count > 0) { return true; }
            if (gosToDelete.Count > 0) { return true; }
            if (gosToUpdate.Count > 0) { return true; }
            if (numBakeImmediately > 0) { return true; }
            return false;
        }

        /// <summary>
        /// Logs an error on a wrong changeType but still carries on.
        /// </summary>
        public virtual void AddGameObjectToAddQueue(MB2_LOD toAdd, MB2_LODManager.ChangeType changeType, bool immediate = false)
        {
            if (changeType != MB2_LODManager.ChangeType.changeAdd) Debug.LogError("Invalid call to AddGameObjectToAddQueue " + this);
            MB2_Log.Log(MB2_LogLevel.trace, "AddGameObjectToAddQueue called args{" + toAdd + "," + changeType + "," + immediate + "}", this.clusterManager.LOG_LEVEL); 
            
            // Removes the object from the other two sets so it is pending in one set only.
            if (toAdd.isInQueue)
            {
                gosToDelete.Remove(toAdd);
                gosToUpdate.Remove(toAdd);
            }
            // An object already in the combined mesh needs no add; the request is cancelled and an
            // immediate flag is ignored.
            if (toAdd.isInCombined)
            {
                toAdd.OnCancelAction();
                return;
            }
            else
            {
                gosToAdd.Add(toAdd);
                toAdd.OnAddToAddQueue();
            }
            // Only reached when the object was actually queued.
            if (immediate)
            {
                numBakeImmediately++;
            }
        }

        /// <summary>
        /// Mirror of AddGameObjectToAddQueue: removal only makes sense for objects already baked
        /// into the mesh.
        /// </summary>
        public virtual void AddGameObjectToDeleteQueue(MB2_LOD toDelete, MB2_LODManager.ChangeType changeType, bool immediate = false)
        {
            if (changeType != MB2_LODManager.ChangeType.changeRemove) Debug.LogError("Invalid call to AddGameObjectToDeleteQueue " + this);
            MB2_Log.Log(MB2_LogLevel.trace, "AddGameObjectToDeleteQueue called args{" + toDelete + "," + changeType + "," + immediate + "}", this.clusterManager.LOG_LEVEL); 
            
            // Drops any pending add or update, so a delete overrides them.
            if (toDelete.isInQueue)
            {
                gosToAdd.Remove(toDelete);
                gosToUpdate.Remove(toDelete);
            }
            // Not in the mesh means nothing to remove; cancel and return without counting
            // immediate.
            if (!toDelete.isInCombined)
            {
                toDelete.OnCancelAction();
                return;
            }
            else
            {
                gosToDelete.Add(toDelete);
                toDelete.OnAddToDeleteQueue();
            }
            if (immediate)
            {
                numBakeImmediately++;
            }
        }

        /// <summary>
        /// Queues a level change: at bake time the object's in-mesh object is removed and its
        /// current LOD object added.
        /// </summary>
        public virtual void AddGameObjectToUpdateQueue(MB2_LOD toUpdate, MB2_LODManager.ChangeType changeType, bool immediate = false)
        {
            if (changeType != MB2_LODManager.ChangeType.changeUpdate) Debug.LogError("Invalid call to AddGameObjectToUpdateQueue " + this) ;
            MB2_Log.Log(MB2_LogLevel.debug, "AddGameObjectToUpdateQueue called args{" + toUpdate + "," + changeType + "," + immediate + "}", this.clusterManager.LOG_LEVEL);            
            
            // A pending add or delete is discarded in favour of the update.
            if (toUpdate.isInQueue)
            {
                gosToAdd.Remove(toUpdate);
                gosToDelete.Remove(toUpdate);
            }
            // If the target level equals the current one there is nothing to swap. The object is
            // also removed from the update set, which undoes an earlier queued update. There is no
            // return here, so an immediate flag is still counted.
            if (toUpdate.nextLevelIdx == toUpdate.currentLevelIdx)
            {
                gosToUpdate.Remove(toUpdate);
                toUpdate.OnCancelAction();
            }
            else
            {
                gosToUpdate.Add(toUpdate);
                toUpdate.OnAddToUpdateQueue();
            }
            if (immediate)
            {
                numBakeImmediately++;
            }

        }

        /// <summary>
        /// Applies the queued adds, deletes and updates to the combined mesh.
        /// </summary>
        /// <param name="layer">The layer assigned to the baked result objects.</param>
        void BakeClusterCombiner(LayerMask layer)
        {
            // Runs before the arrays are sized, because it may change nextLevelIdx on queued and
            // baked objects.
            AdjustForMaxAllowedPerLevel();

            if (this.clusterManager.LOG_LEVEL >= MB2_LogLevel.trace) MB2_Log.Log(MB2_LogLevel.debug, "Bake called on cluster numToAdd=" + gosToAdd.Count + " numToDelete" + gosToDelete.Count + " numToUpdate" + gosToUpdate.Count, clusterManager.LOG_LEVEL);

            // With all three sets empty no bake happens, and numBakeImmediately keeps its value.
            if (gosToAdd.Count > 0 || gosToDelete.Count > 0 || gosToUpdate.Count > 0)
            {
                // Delete and update entries share one remove list, so an update takes out the
                // object now in the mesh. Example: 2 deletes and 1 update give toDelete length 3,
                // with index i continuing from 2 for the update.
                GameObject[] toDelete = new GameObject[gosToDelete.Count + gosToUpdate.Count];
                MB2_LOD[] lodToDelete = new MB2_LOD[gosToDelete.Count];
                MB2_LOD[] lodToUpdate = new MB2_LOD[gosToUpdate.Count];
                IEnumerator<MB2_LOD> e = gosToDelete.GetEnumerator();
                int i = 0;
                while (e.MoveNext())
                {
                    MB2_LOD m = e.Current;
                    toDelete[i] = m.GetLODObjInMesh();
                    lodToDelete[i] = m;
                    i++;
                }
                // i is not reset, so update entries are written after the delete entries in
                // toDelete, while j indexes lodToUpdate from 0.
                e = gosToUpdate.GetEnumerator();
                int j = 0;
                while (e.MoveNext())
                {
                    MB2_LOD m = e.Current;
                    toDelete[i] = m.GetLODObjInMesh();
                    lodToUpdate[j] = m;
                    i++;
                    j++;
                }

                // Adds and updates share one add list: adds first, then the current LOD object of
                // each update. Example: 3 adds and 1 update give length 4.
                GameObject[] toAdd = new GameObject[gosToAdd.Count + gosToUpdate.Count];
                MB2_LOD[] lodToAdd = new MB2_LOD[gosToAdd.Count];
                e = gosToAdd.GetEnumerator();
                i = 0;
                while (e.MoveNext())
                {
                    MB2_LOD m = e.Current;
                    toAdd[i] = m.GetCurrentLODObj();
                    lodToAdd[i] = m;
                    i++;
                }
                // Update objects are not stored again here; lodToUpdate already holds them from
                // the delete pass.
                e = gosToUpdate.GetEnumerator();
                while (e.MoveNext())
                {
                    MB2_LOD m = e.Current;
                    toAdd[i] = m.GetCurrentLODObj();
                    i++;
                }

                // Removal and addition are handed over together and written into the meshes by
                // Apply.
                combinedMesh.AddDeleteGameObjects(toAdd, toDelete);
                combinedMesh.Apply();
                // Every child of the result object is relabelled, because sub-meshes can appear as
                // new children after Apply.
                if (combinedMesh.resultSceneObject != null)
                {
                    Transform t = combinedMesh.resultSceneObject.transform;
                    for (int ti = 0; ti < t.childCount; ti++)
                    {
                        t.GetChild(ti).gameObject.layer = layer.value;
                    }
                }
                MB2_LODManager.Manager().statTotalNumBakes++;
                // Sets updateWhenOffscreen to true and then restores the saved value, so the
                // setting ends as it was on each sub-mesh renderer.
                if (combinedMesh.renderType == MB_RenderType.skinnedMeshRenderer)
                {
                    for (int i2 = 0; i2 < combinedMesh.meshCombiners.Count; i2++)
                    {
                        MB2_MeshCombiner c = combinedMesh.meshCombiners[i2].combinedMesh;
                        if (c != null)
                        {
                            SkinnedMeshRenderer smr = (SkinnedMeshRenderer)c.targetRenderer;
                            bool saveUpdateWhenOffscreenOld = smr.updateWhenOffscreen;
                            smr.updateWhenOffscreen = true;
                            smr.updateWhenOffscreen = saveUpdateWhenOffscreenOld;
                        }
                    }
                }
                // The sets are emptied before the callbacks run; the lodTo... arrays keep the
                // objects so they can still be notified.
                gosToDelete.Clear();
                gosToAdd.Clear();
                gosToUpdate.Clear();
                numBakeImmediately = 0;

                // Callbacks run in a fixed order: removals, then additions, then updates.
                for (i = 0; i < lodToDelete.Length; i++)
                {
                    lodToDelete[i].OnBakeRemoved();
                }
                for (i = 0; i < lodToAdd.Length; i++)
                {
                    lodToAdd[i].OnBakeAdded();
                }
                for (i = 0; i < lodToUpdate.Length; i++)
                {
                    lodToUpdate[i].OnBakeUpdated();
                }
                
                if (this.clusterManager.LOG_LEVEL >= MB2_LogLevel.trace) MB2_Log.Log(MB2_LogLevel.trace, "Bake complete, num in combined " + this.combinedMesh.GetNumObjectsInCombined(), clusterManager.LOG_LEVEL);
            }
        }

        /// <summary>
        /// Frees the meshes and the result scene object, then drops the manager reference, so this
        /// cluster must not be baked or queued to afterwards.
        /// </summary>
        public virtual void Destroy()
        {
            combinedMesh.DestroyMesh();
            if (combinedMesh.resultSceneObject != null)
            {
                UnityEngine.Object.Destroy(combinedMesh.resultSceneObject);
                combinedMesh.resultSceneObject = null;
            }
            // Any later call that reads clusterManager, such as Bake or a queue method, would
            // throw.
            clusterManager = null;
        }

        /// <summary>
        /// Strips every object from the mesh in one Apply, then resets the MB2_LOD of each removed
        /// object and of each pending object, and empties all sets.
        /// </summary>
        public virtual void Clear()
        {
            List<GameObject> deleted = combinedMesh.GetObjectsInCombined();
            if (this.clusterManager.LOG_LEVEL >= MB2_LogLevel.debug) MB2_Log.Log(MB2_LogLevel.debug, "Clear called on grid cluster num in combined " + deleted.Count
                + " numAdd=" + gosToAdd.Count + " numDelete=" + gosToDelete.Count + " numUpdate=" + gosToUpdate.Count
                , clusterManager.LOG_LEVEL);
            // A null add list means removal only.
            combinedMesh.AddDeleteGameObjects(null, deleted.ToArray());
            combinedMesh.Apply();
            // Removed objects are mapped back to their MB2_LOD via a parent lookup; destroyed
            // entries and objects without one are skipped.
            for (int i = 0; i < deleted.Count; i++)
            {
                if (deleted[i] != null)
                {
                    MB2_LOD lod = MB2_LODManager.GetLODComponentInParent(deleted[i]);
                    if (lod != null) lod.Clear();
                }
            }
            // Iterates over a copy, so lod.Clear runs without the set itself being enumerated.
            MB2_LOD[] aToAdd = new MB2_LOD[gosToAdd.Count];
            gosToAdd.CopyTo(aToAdd);
            for (int i = 0; i < aToAdd.Length; i++)
            {
                if (aToAdd[i] != null)
                {
                    MB2_LOD lod = aToAdd[i];
                    lod.Clear();
                }
            }
            MB2_LOD[] aToDel = new MB2_LOD[gosToAdd.Count];
            gosToAdd.CopyTo(aToDel);
            for (int i = 0; i < aToDel.Length; i++)
            {
                if (aToDel[i] != null)
                {
                    MB2_LOD lod = aToDel[i];
                    lod.Clear();
                }
            }
            MB2_LOD[] aToUpdate = new MB2_LOD[gosToUpdate.Count];
            gosToUpdate.CopyTo(aToUpdate);
            for (int i = 0; i < aToUpdate.Length; i++)
            {
                if (aToUpdate[i] != null)
                {
                    MB2_LOD lod = aToUpdate[i];
                    lod.Clear();
                }
            }
            gosToAdd.Clear();
            gosToDelete.Clear();
            gosToUpdate.Clear();
            numBakeImmediately = 0;
        }

        /// <summary>
        /// This is used by the assertion in the Update function in MB2_LODManager during development. I want to make sure that
        /// items are never lost.
        /// </summary>
        /// <param name="lod"></param>
        /// <returns></returns>
        public virtual bool Contains(MB2_LOD lod)
        {
            // An object counts as held if it is pending add or update, or if its in-mesh object is
            // already in the combined mesh.
            if (gosToAdd.Contains(lod)) return true;
            if (gosToUpdate.Contains(lod)) return true;
            // The lookup uses the object from GetLODObjInMesh, the one a delete or update would
            // remove.
            GameObject g = lod.GetLODObjInMesh();
            if (combinedMesh.CombinedMeshContains(g)) return true;
            return false;
        }
        
        public virtual void CheckIntegrity()
        {
            // Rules checked: objects in the add set must have action add and not be in the
            // combined mesh; objects in the delete and update sets must have the matching action
            // and already be in the combined mesh.
            foreach (MB2_LOD lod in gosToAdd)
            {
                if (lod.action != MB2_LODOperation.add) Debug.LogError(lod + "bad lod action in add queue=" + lod.action);
                if (lod.isInCombined)
                {
                    Debug.LogError("Bad action");
                }
            }
            foreach (MB2_LOD lod in gosToDelete)
            {
                if (lod.action != MB2_LODOperation.delete) Debug.LogError(lod + "bad lod action in delete queue=" + lod.action);
                if (!lod.isInCombined)
                {
                    Debug.LogError("Bad action");
                }
            }
            foreach (MB2_LOD lod in gosToUpdate)
            {
                if (lod.action != MB2_LODOperation.update) Debug.LogError(lod + "bad lod action in update queue=" + lod.action);
                if (!lod.isInCombined)
                {
                    Debug.LogError("Bad action");
                }
            }
            
        }

        /// <summary>
        /// Enforces maxNumberPerLevel by rewriting nextLevelIdx on objects that would exceed their
        /// level's capacity, pushing them to coarser levels.
        /// </summary>
        void AdjustForMaxAllowedPerLevel()
        {
            // A null or empty array means no limits, and nothing changes.
            int[] maxAllowed = this.clusterManager.GetBakerPrototype().maxNumberPerLevel;
            if (maxAllowed == null || maxAllowed.Length == 0)
            {
                return;
            }
            //Gather up all the objects that will be in the mesh. Those in toAdd and those already in the mesh not then delete.
            List<MB2_LOD> objsThatWillBeInMesh = new List<MB2_LOD>();
            // Starts from what is baked now, mapped back to MB2_LOD; null entries and objects
            // without an MB2_LOD are dropped.
            List<GameObject> currentObjs = combinedMesh.GetObjectsInCombined();
            for (int i = 0; i < currentObjs.Count; i++)
            {
                if (currentObjs[i] != null)
                {
                    MB2_LOD lod = MB2_LODManager.GetLODComponentInParent(currentObjs[i]);
                    if (lod != null)
                        objsThatWillBeInMesh.Add(lod);
                }
            }

            // Adds join the result and deletes leave it; update objects are already in the mesh
            // and so are already counted.
            foreach (MB2_LOD lod in gosToAdd)
            {
                objsThatWillBeInMesh.Add(lod);
            }

            foreach (MB2_LOD lod in gosToDelete)
            {
                objsThatWillBeInMesh.Remove(lod);
            }

            // Objects get slots in the order the distance comparer gives, so earlier objects claim
            // the finer buckets first.
            objsThatWillBeInMesh.Sort(new MB2_LOD.MB2_LODDistToCamComparer());

            // numSpaces is the total capacity. Example: maxAllowed {2,3} gives two buckets and 5
            // spaces.
            HashSet<MB2_LOD>[] buckets = new HashSet<MB2_LOD>[maxAllowed.Length];
            int numSpaces = 0;
            for (int i = 0; i < buckets.Length; i++)
            {
                numSpaces += maxAllowed[i];
                buckets[i] = new HashSet<MB2_LOD>();
            }

            HashSet<MB2_LOD> leftovers = new HashSet<MB2_LOD>();

            // Counts filled slots; once it reaches numSpaces, every later object goes to
            // leftovers.
            int placed = 0;
            //Fill up all buckets as full as possible of all objects that have a preference for this level.
            for (int i = 0; i < objsThatWillBeInMesh.Count; i++)
            {
                // A preferred level at or beyond the bucket count has no cap and goes straight to
                // leftovers.
                int pref = objsThatWillBeInMesh[i].nextLevelIdx;
                bool placedI = false;
                if (pref < buckets.Length && placed < numSpaces)
                {
                    //need to do a RoundRobin search in because we attempt to fill up buckets as full as possible
                    for (int j = pref; j < buckets.Length; j++)
                    {
                        // Tries the preferred bucket, then each coarser one. Example with {2,3}:
                        // three objects preferring 0 go to b0, b0 and b1. A sixth object with any
                        // preference finds all 5 slots used and becomes a leftover.
                        if (buckets[j].Count < maxAllowed[j])
                        {
                            buckets[j].Add(objsThatWillBeInMesh[i]);
                            placed++;
                            placedI = true;
                            break;
                        }
                    }
                }
                // Also reached when every bucket from pref upward is full.
                if (!placedI)
                {
                    leftovers.Add(objsThatWillBeInMesh[i]);
                }                
            }

            if (this.clusterManager.LOG_LEVEL >= MB2_LogLevel.debug)
            {
                string msg = "AdjustForMaxAllowedPerLevel objsThatWillBeInMesh=" + objsThatWillBeInMesh.Count + "\n";
                for (int i = 0; i < buckets.Length; i++)
                {
                    msg += "b" + i + " capacity=" + maxAllowed[i] + " contains=" + buckets[i].Count + "\n";
                }
                msg += "b[leftovers] contains=" + leftovers.Count + "\n";
                MB2_Log.Log(MB2_LogLevel.info, msg, clusterManager.LOG_LEVEL);
            }

            //At this point we have all buckets filled as full as possible.
            //Now we need to demote everything that was in an overfull bucket down to the next level that has space
            for (int i = 1; i < buckets.Length; i++)  //note we're skipping 0 
            {
                // Bucket 0 is skipped because nobody can be pushed into it from a finer level; in
                // the other buckets, any object whose preferred level differs from the bucket
                // index gets its next level set to that index.
                foreach (MB2_LOD lod in buckets[i])
                {
                    // An object already at its preferred level is left unchanged.
                    if (lod.nextLevelIdx == i)
                    {
                    }
                    else if (i >= lod.levels.Length)
                    {
                        if (this.clusterManager.LOG_LEVEL >= MB2_LogLevel.trace) MB2_Log.Log(MB2_LogLevel.trace, "A Demoting obj in bucket=" + i + " obj=" + lod, clusterManager.LOG_LEVEL);
                        lod.AdjustNextLevelIndex(i);
                    }
                    else
                    {
                        if (this.clusterManager.LOG_LEVEL >= MB2_LogLevel.trace) MB2_Log.Log(MB2_LogLevel.trace, "B Demoting obj in bucket=" + i + " obj=" + lod, clusterManager.LOG_LEVEL);
                        lod.AdjustNextLevelIndex(i);
                    }
                }
            }

            // Leftovers that wanted a capped level are pushed to one past the last bucket, the
            // first level without a cap. With {2,3} that is level 2. Leftovers already preferring
            // that level or beyond keep their index.
            int lastBucketIdx = buckets.Length - 1;
            foreach (MB2_LOD lod in leftovers)
            {
                if (lod.nextLevelIdx <= lastBucketIdx)
                {
                    if (lastBucketIdx >= lod.levels.Length - 1)
                    {
                        if (this.clusterManager.LOG_LEVEL >= MB2_LogLevel.trace) MB2_Log.Log(MB2_LogLevel.trace, "C Demoting obj in bucket=" + (lastBucketIdx + 1) + " obj=" + lod, clusterManager.LOG_LEVEL);
                        lod.AdjustNextLevelIndex(lastBucketIdx + 1);
                    }
                    else
                    {
                        if (this.clusterManager.LOG_LEVEL >= MB2_LogLevel.trace) MB2_Log.Log(MB2_LogLevel.trace, "D Demoting obj in bucket=" + (lastBucketIdx + 1) + " obj=" + lod, clusterManager.LOG_LEVEL);
                        lod.AdjustNextLevelIndex(lastBucketIdx + 1);
                    }
                }
            }

        }
    } //end class
}
