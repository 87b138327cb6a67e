/*
 * Standalone guide step 18 (group 0, next 19) makes the guide panel highlight the pet button.
 * Finishing it only raises the base event.
 */
using UnityEngine;

public class GuidStep18StartPet : GuideBase
{
    private UIButton PetBtn;
    public GuidStep18StartPet(UIButton PetBtn)
    {
        GroupID = 0;
        GuideID = 18;
        NextGuideID = 19;
        this.PetBtn = PetBtn;
    }

    public override void Start()
    {
        base.Start();
        ShowPanel<GuidePanel>().StartStep18(PetBtn.gameObject);
    }

    public override void Finished()
    {
        base.Finished();
    }
}
