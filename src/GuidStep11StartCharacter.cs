/*
 * Standalone guide step 11 (group 0, next 12) makes the guide panel highlight the character
 * button. Finishing it only raises the base finished event.
 */
using UnityEngine;

public class GuidStep11StartCharacter : GuideBase
{
    private UIButton CharaBtn;
    public GuidStep11StartCharacter(UIButton CharaBtn)
    {
        GroupID = 0;
        GuideID = 11;
        NextGuideID = 12;
        this.CharaBtn = CharaBtn;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<GuidePanel>().StartStep11(CharaBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
    }
}
