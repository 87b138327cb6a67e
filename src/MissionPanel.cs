/*
 * A panel with a back button: OnCreate binds its click to ButtonClick, which hides the panel.
 */
using System;using System.Collections;using System.Text;using UnityEngine;using UnityEngine.UI;public class MissionPanel : UIBoxBase {    public MissionPanel() {
    }

    protected override void OnCreate() {
        base.OnCreate ();

        GetElement<UIButton> ("BackBtn").OnBindEventClick (ButtonClick);
    }

    protected override void OnShow(){
        base.OnShow ();
    }

    protected override void OnHide(){
        base.OnHide ();
    }

    private void ButtonClick(GameObject go){
        // Matches by object name, so any other object passed in leaves the panel shown.
        if (go.name.Equals ("BackBtn")) {
            Hide ();
        }
    }}
