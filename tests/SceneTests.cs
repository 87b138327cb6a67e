/*
 * Covers scene-side pieces outside the pages: leaving a battle, hit boxes, obstacles, the shadow
 * helper, short-lived popups and effects, and config loading. Most tests build bare GameObjects,
 * call Unity messages through SendMessage or step frames with Wait, then check what was made,
 * changed or destroyed; comparisons with null use Unity's overloaded equality, which treats a
 * destroyed object as null.
 */
using UnityEngine;
using Xunit;

public class SceneTests : GameTest
{
    /// <summary>
    /// Obstacle that adds up the damage it is given.
    /// </summary>
    private class Target : ObstacleBase
    {
        public int hits;

        public override void BeAttack(int hpDecrease)
        {
            hits += hpDecrease;
        }
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void BattleExit_TearsTheRunDownAfter1Point4Seconds_AndGoesBack(bool endless)
    {
        // Entering a run creates Role1101; each battle exit state keeps it and its own state
        // through 1.3 s, and by 1.5 s the role is destroyed and the game state is current.
        GameStateManager.Instance.ChangeGS<GSGame>();
        GameObject role = GameObject.Find("Role1101");
        if (endless)
            GameStateManager.Instance.ChangeGS<GSB2E>();
        else
            GameStateManager.Instance.ChangeGS<GSB2G>();
        // Only the endless exit puts effect 10004 on the canvas, and it is gone 0.6 s after the
        // state change.
        Assert.Equal(endless, Ui("10004") != null);
        Wait(1.3f);
        Assert.True(role != null);
        Assert.Equal(endless ? EGameState.GSB2E : EGameState.GSB2G, State);

        Wait(0.2f);
        Assert.True(role == null);
        Assert.Equal(EGameState.GSGame, State);
        Wait(0.6f);
        Assert.True(Ui("10004") == null);
    }

    [Fact]
    public void HitBox_AttacksAnItemTaggedObstacle_OrItsParent_AndIgnoresUntagged()
    {
        // The hit box hits both the tagged obstacle's own collider and the tagged child's
        // collider, reaching the parent, for 10 in all; once both are untagged neither adds more.
        GameObject hitBox = new GameObject("HitBox");
        hitBox.AddComponent<HitBoxChecker>();
        Target obstacle = new GameObject("Obstacle") { tag = "Item" }.AddComponent<Target>();
        BoxCollider own = obstacle.gameObject.AddComponent<BoxCollider>();
        GameObject part = new GameObject("Part") { tag = "Item" };
        part.transform.SetParent(obstacle.transform);
        BoxCollider child = part.AddComponent<BoxCollider>();

        hitBox.SendMessage("OnTriggerEnter", own);
        hitBox.SendMessage("OnTriggerEnter", child);
        Assert.Equal(10, obstacle.hits);

        obstacle.gameObject.tag = part.tag = "Untagged";
        hitBox.SendMessage("OnTriggerEnter", own);
        hitBox.SendMessage("OnTriggerEnter", child);
        Assert.Equal(10, obstacle.hits);
    }

    [Fact]
    public void WoodenBox_BecomesATriggerAtInit()
    {
        GameObject box = new GameObject("WoodenBox");
        BoxCollider collider = box.AddComponent<BoxCollider>();
        box.AddComponent<WoodenBoxObs>();
        // One frame runs the box's init, which makes its collider a trigger.
        StandIn.Frame(FrameTime);
        Assert.True(collider.isTrigger);
    }

    [Fact]
    public void Noob_StandsAtInit_AttacksOncePerStabInRange_IsHitDown_AndDiesAtZero()
    {
        ObstacleBase obstacle = new GameObject("Noob").AddComponent<ObstacleBase>();
        Animator animator = obstacle.gameObject.AddComponent<Animator>();
        // With 3 given at init, the noob stands while the player on layer 12 is 5 units away, even
        // with the layer 11 collider 1 unit away, and attacks once the player is 2 units away.
        GameObject player = new GameObject("Player") { layer = 12 };
        player.AddComponent<BoxCollider>();
        player.transform.position = new Vector3(-5, 0, 0);
        GameObject other = new GameObject("Other") { layer = 11 };
        other.AddComponent<BoxCollider>();
        other.transform.position = new Vector3(-1, 0, 0);

        ML_3DNoob noob = new ML_3DNoob();
        noob.LogicInit(obstacle, 3f);
        Assert.Equal("Stand", animator.lastState);
        noob.LogicUpdate(FrameTime);
        Assert.Equal("Stand", animator.lastState);

        player.transform.position = new Vector3(-2, 0, 0);
        noob.LogicUpdate(FrameTime);
        Assert.Equal("Attack", animator.lastState);
        // Two injuries of 5: the first knocks it down and it stays down through the next update;
        // the second kills it.
        noob.Injury(5);
        Assert.Equal("HitDown", animator.lastState);
        noob.LogicUpdate(FrameTime);
        Assert.Equal("HitDown", animator.lastState);
        noob.Injury(5);
        Assert.Equal("Dead", animator.lastState);
    }

    [Fact]
    public void Shadow_LowQualityRendersTheTargetIntoTheProjector_HighQualityUsesTheFakeShadow()
    {
        GameObject target = new GameObject("Target");
        target.transform.position = new Vector3(0, 0, 15);
        Transform mainCamera = CameraManager.Instance.pMainCamera.pCamera.transform;
        // At the starting quality level the shadow camera renders into a texture that the
        // projector uses as its shadow texture; with the target 15 units ahead and 50 and 0.3
        // passed in, the projector size is 5.25, its far plane is near plus 50, and the camera's
        // near plane is its far plane minus 10.5.
        RenderShadow low = new RenderShadow();
        low.SetTargetObject(target);
        low.CreateShadow(50, 0.3f, mainCamera);
        StandIn.Frame(FrameTime);
        Projector projector = target.GetComponentInChildren<Projector>();
        Camera camera = projector.GetComponent<Camera>();
        Assert.Same(camera.targetTexture, projector.material.GetTexture("_ShadowTex"));
        Assert.Equal(5.25f, projector.orthographicSize, 3);
        Assert.Equal(projector.nearClipPlane + 50, projector.farClipPlane, 3);
        Assert.Equal(camera.farClipPlane - 10.5f, camera.nearClipPlane, 3);
        Material multiply = projector.material;
        // Destroy removes the shadow camera and the projector's material.
        low.Destroy();
        Assert.True(camera == null);
        Assert.True(multiply == null);

        // At quality level 3 the projector takes the fake shadow material with no camera, and
        // SetProjectorOrtSize sets its size directly.
        QualitySettings.SetQualityLevel(3);
        GameObject other = new GameObject("Other");
        RenderShadow high = new RenderShadow();
        high.SetTargetObject(other);
        high.CreateShadow(50, 0.3f, mainCamera);
        high.SetProjectorOrtSize(7);
        projector = other.GetComponentInChildren<Projector>();
        Assert.Equal("Materials/Projector/FakeShadow", projector.material.name);
        Assert.Equal(7f, projector.orthographicSize);
        Assert.Null(projector.GetComponent<Camera>());
        high.Destroy();
        Assert.True(projector == null);
        Assert.True(projector.material != null);
    }

    [Fact]
    public void Popups_LiveAsLongAsTheirTween_EffectsAsTheirParticles_LoopingOnesStay()
    {
        Transform canvas = UIManager.Instance.GetCanvasTrans();
        // The bonus and score popups write +7 and +3; EffectStaticPlay returns 2 for effect 10004,
        // and EffectPlay keeps its last object in obscore and its last id in pId.
        MiscUIAnimation.BonusFontShow(canvas, 7, "Prefabs/Test/Bouns");
        MiscUIAnimation.UpdateScoreShow(canvas, 3, "Prefabs/Test/Score");
        MiscUIAnimation.UpdateScoreShow(canvas, 3, "Prefabs/Test/None");
        GameObject bouns = Ui("BounsOB");
        Assert.Equal("+7", Text("BounsOB/BounsChild/BounsTxt"));
        GameObject score = GameObject.Find("ObScore");
        Assert.Equal("+3", score.transform.Find("GameScore").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(2f, MiscUIAnimation.EffectStaticPlay(canvas, "Prefabs/ScreenEffect/10004", Vector3.one));
        GameObject still = Ui("10004");
        MiscUIAnimation effect = new MiscUIAnimation();
        Assert.NotNull(effect.EffectPlay(canvas, "Prefabs/ScreenEffect/10004", Vector3.one, null, 4));
        GameObject played = effect.obscore;
        Assert.NotNull(effect.EffectPlay(canvas, "Prefabs/ScreenEffect/10004", Vector3.one, null, 5, true));
        GameObject looping = effect.obscore;
        Assert.Equal(5, effect.pId);

        // By 1.1 s both popups are gone while the static effect lives; by 2.1 s it is gone and the
        // played effect lives; by 5.1 s only the looping one remains.
        Wait(1.1f);
        Assert.True(score == null && bouns == null);
        Assert.True(still != null);
        Wait(1f);
        Assert.True(still == null && played != null);
        Wait(3f);
        Assert.True(played == null && looping != null);
    }

    [Fact]
    public void Config_IsLoadedAtStart_AndClearedWhenTheGameGoes()
    {
        // Boot loads the config tables, five passes among them; destroying the GameInterface
        // object empties each of them.
        Assert.Equal(5, ConfigDataT<PassData>.dataMap.Count);
        Assert.Equal(2102, ConfigDataT<RoleData>.dataMap[3101].changerId);
        Assert.Equal(40, ConfigDataT<MissionNoEndData>.dataMap[1].parameter);
        Object.Destroy(GameInterface.Instance.gameObject);
        Assert.Empty(ConfigDataT<PassData>.dataMap);
        Assert.Empty(ConfigDataT<RoleAttrData>.dataMap);
        Assert.Empty(ConfigDataT<DLActivityData>.dataMap);
    }
}
