/*
 * Guide step 14 (group 4, next 15) walks the player through three stages: pressing the switch
 * button a set number of times, then the use-role button, then the begin button. Each handler
 * unhooks itself and hooks the next button, so the guide panel moves its highlight along the
 * chain. Start first unlocks role 3101 and calls AddRoleLevel on it with 59.
 */
using UnityEngine;

public class GuidStep14StartCharacter : GuideBase
{
    private UIButton Switch;
    private UIButton UseRoleBtn;
    private UIButton BeginBtn;
    /// <summary>
    /// Counts switch presses so far and is compared against needPressCnt.
    /// </summary>
    private int clickStep;
    private int needPressCnt;

    public GuidStep14StartCharacter(UIButton Switch,UIButton UseRoleBtn,UIButton BeginBtn, int needPressCnt)
    {
        GroupID = 4;
        GuideID = 14;
        NextGuideID = 15;
        clickStep = 0;
        this.Switch = Switch;
        this.needPressCnt = needPressCnt;
        this.UseRoleBtn = UseRoleBtn;
        this.BeginBtn = BeginBtn;
    }

    public override void Start()
    {
        base.Start();
        RoleDataHandle roleData = DataCenter.Instance.RoleDataHandle;
        roleData.UnlockRole(3101);
        roleData.AddRoleLevel(3101, 59);

        // When zero presses are needed, the switch stage is skipped and the use-role stage starts
        // at once, with the use-role button itself passed as the source object.
        if (needPressCnt == 0)
        {
            StartUseRole(UseRoleBtn.gameObject);
        }
        else
        {
            ShowPanel<GuidePanel>().StartStep14(Switch.gameObject);
            EventTriggerListener.Get(Switch.gameObject).onClick = OnClickSwitch;
        }
    }

    private void OnClickSwitch(GameObject go)
    {
        clickStep ++;
        // With needPressCnt 3, the third press makes clickStep 3 and moves on to the use-role
        // stage; earlier presses are only counted.
        if (clickStep >= needPressCnt)
        {
            EventTriggerListener.Get(go).onClick -= OnClickSwitch;
            StartUseRole(go);
        }
    }

    private void StartUseRole(GameObject go)
    {
        ShowPanel<GuidePanel>().Step14Switched(go, UseRoleBtn.gameObject);
        EventTriggerListener.Get(UseRoleBtn.gameObject).onClick = OnClickUseRole;
    }

    private void OnClickUseRole(GameObject go)
    {
        GetPanel<GuidePanel>().Step14UseRoleFinished(UseRoleBtn.gameObject, BeginBtn.gameObject);
        EventTriggerListener.Get(BeginBtn.gameObject).onClick = OnClickStartGame;

        EventTriggerListener.Get(UseRoleBtn.gameObject).onClick -= OnClickUseRole;
    }

    private void OnClickStartGame(GameObject go)
    {
        EventTriggerListener.Get(BeginBtn.gameObject).onClick -= OnClickStartGame;
        GetPanel<GuidePanel>().Step14Finished(BeginBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
    }
}
