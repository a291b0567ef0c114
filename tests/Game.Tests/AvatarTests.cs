/*
 * Tests that avatars are built from table ids, bound to their skeleton and changed part by part.
 * The GameTest constructor gives each test an empty player loop, and the AvatarTests constructor
 * then runs the game until it reaches Login. Each test builds an avatar, changes its parts,
 * combining or level of detail, and checks the skinned renderers, bones and meshes left after a
 * frame. The last two tests check the grid that groups LODs into clusters and the UI avatar's ball
 * and dynamic bones.
 */
using System;
using System.Linq;
using DigitalOpus.MB.Lod;
using Ghost.Extensions;
using UnityEngine;
using Xunit;

public class AvatarTests : GameTest
{
    public AvatarTests()
    {
        StartGame();
    }

    /// <summary>The names of the avatar's drawn (active) skinned renderers, after the frame's destroys.</summary>
    private static string[] Shown(CAvatar avatar)
    {
        // Destroy only queues an object for the end of the frame, so one step is needed before a
        // replaced part leaves the list.
        PlayerLoop.Step(0.05f);
        // Names are sorted so the expected arrays do not depend on child order.
        return avatar.mAvatarModel.GetComponentsInChildren<SkinnedMeshRenderer>().Select(r => r.name).OrderBy(n => n).ToArray();
    }

    [Fact]
    public void CreateAvatarBindsTheDefaultPartsToTheSkeleton()
    {
        CAvatar avatar = CAvatar.CreateAvatar(TableMgrSys.Instance.GetRoleBase(1).modelID);

        GameObject model = avatar.mAvatarModel;
        Assert.Equal(new[] { "m_1_body_101", "m_1_hair_102", "m_1_head_103" }, Shown(avatar));
        Assert.Same(model.transform.FindChild("Bip001"), avatar.mSkeletonCtrl.m_Bip001);
        Assert.Same(avatar.mSkeletonCtrl.m_bHair, model.FindNode("m_1_hair_102").parent.parent);
        SkinnedMeshRenderer body = model.FindNode("m_1_body_101").GetComponent<SkinnedMeshRenderer>();
        Assert.Same(avatar.mSkeletonCtrl.m_Bip001, body.rootBone);
        Assert.Same(model.FindNode("Bip001 Pelvis"), body.bones[1]);
        // An unknown model id must give null rather than an avatar.
        Assert.Null(CAvatar.CreateAvatar(999));
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void PutOnReplacesThePartOfItsTypeAndPutOffRestoresTheDefault()
    {
        CAvatar avatar = CAvatar.CreateAvatar(1);
        int jersey = TableMgrSys.Instance.GetCostume(1).ArtResource;

        avatar.PutOn(jersey);
        Assert.Equal(new[] { "m_1_hair_102", "m_1_head_103", "m_1_jersey_104" }, Shown(avatar));
        // The body slot now reports the jersey's art id, which is how PutOn is seen to have taken
        // the body's place.
        Assert.Equal(jersey, avatar.GetAvatarPartID((int)CAvatarPartType.Body));

        avatar.PutOff(jersey);
        Assert.Equal(new[] { "m_1_body_101", "m_1_hair_102", "m_1_head_103" }, Shown(avatar));
        Assert.Null(avatar.mAvatarModel.FindNode("m_1_jersey_104"));
    }

    [Fact]
    public void CombineLeavesOneRendererWithEveryPartsMaterialAndSwitchesItsLevel()
    {
        CAvatar avatar = CAvatar.CreateAvatar(1, false);
        avatar.PutOn(104);
        Assert.Equal(3, Shown(avatar).Length);
        // Materials are captured in renderer order before combining, since the combined renderer's
        // sharedMaterials are compared with them in that order.
        Material[] parts = avatar.mAvatarModel.GetComponentsInChildren<SkinnedMeshRenderer>().Select(r => r.sharedMaterial).ToArray();

        avatar.CombineAvatar(true);
        Assert.Single(Shown(avatar));
        SkinnedMeshRenderer combined = avatar.mAvatarModel.GetComponentInChildren<SkinnedMeshRenderer>();
        Assert.Equal(parts, combined.sharedMaterials);
        Mesh near = combined.sharedMesh;

        avatar.SetLODLevel(1);
        // Level 1 must swap in another mesh, and going back to level 0 must restore the very same
        // near mesh instance, not a rebuilt one.
        Assert.NotSame(near, combined.sharedMesh);
        avatar.SetLODLevel(0);
        Assert.Same(near, combined.sharedMesh);

        // In a match outlines are off, which switches the combined renderer's materials.
        CAvatar.CreateAvatar(1).CombineAvatar(true);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void InAMatchEachPartSwitchesToItsFarMesh()
    {
        CAvatar avatar = CAvatar.CreateAvatar(1);
        avatar.CombineAvatar();
        // After two calls with no argument the parts stay separate, since three renderers are
        // found below, each with its _low mesh at level 1.
        avatar.CombineAvatar();

        avatar.SetLODLevel(1);
        SkinnedMeshRenderer[] parts = avatar.mAvatarModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        Assert.Equal(new[] { "m_1_body_101_low", "m_1_hair_102_low", "m_1_head_103_low" }, parts.Select(r => r.sharedMesh.name).OrderBy(n => n));
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void GridClustersGroupTheLodsOfOneCell()
    {
        MB2_LODManager.BakerPrototype prototype = new MB2_LODManager.BakerPrototype { meshBaker = new GameObject("Baker").AddComponent<MB2_MeshBaker>() };
        // With cells 100 wide, x = 10 and x = 40 are expected in one cell and x = 160 in another,
        // which makes two clusters.
        LODClusterManagerGrid grid = new LODClusterManagerGrid(prototype) { gridSize = 100 };
        Func<float, LODCluster> clusterAt = x =>
        {
            GameObject go = new GameObject("Lod");
            go.transform.position = new Vector3(x, 0f, 0f);
            return grid.GetClusterFor(go.AddComponent<MB2_LOD>());
        };

        LODCluster first = clusterAt(10f);
        Assert.Same(first, clusterAt(40f));
        Assert.NotSame(first, clusterAt(160f));
        Assert.Equal(2, grid.clusters.Count);
    }

    [Fact]
    public void TheUiAvatarHoldsTheBallAndTakesTheTablesHairBone()
    {
        CAvatar avatar = UIAvatar.CreateCAvatar(2).mAvatar;
        PlayerLoop.Step(0.05f);

        // The ball is expected as the first child of the right hand bone.
        Assert.Equal("Basketball_01(Clone)", avatar.mSkeletonCtrl.m_bHand_r.GetChild(0).name);
        DynamicBoneXml config = TableMgrSys.Instance.Dynamic_Bone_Config[DynamicType.DynamicHair];
        DynamicBone hair = avatar.mDynamicCtrl.dicBones[DynamicType.DynamicHair];
        // The hair bone's root, damping and radius must match the table's DynamicHair row.
        Assert.Same(avatar.mAvatarModel.FindNode(config.Root), hair.m_Root);
        Assert.Equal(config.Damping, hair.m_Damping);
        Assert.Equal(config.Radius, hair.m_Radius);
        Assert.Equal(4, avatar.mAvatarModel.GetComponents<DynamicBone>().Length);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
