/*
 * Caches three star objects and a description text found by name under Root during creation;
 * SetInfo then writes a caller-given string into that text.
 */
using System;using System.Collections;using System.Text;using DG.Tweening;using UnityEngine;using UnityEngine.UI;using System.Collections.Generic;public class GoalItem : UIImage {
    GameObject Star1;
    GameObject Star2;
    GameObject Star3;

    Animator charaAni;
    Animator petAni;

    UnityEngine.UI.Text Dsc;

    public GoalItem(){}

    protected override void OnCreate() {
        base.OnCreate ();

        Star1 = Root.Find ("Star1").gameObject;
        Star2 = Root.Find ("Star2").gameObject;
        Star3 = Root.Find ("Star3").gameObject;
        Dsc = Root.Find ("Dsc").GetComponent<UnityEngine.UI.Text> ();
    }

    /// <summary>
    /// Depends on OnCreate having run first, since Dsc stays null until the lookup under Root fills
    /// it.
    /// </summary>
    public void SetInfo(string dsc){
        Dsc.text = dsc;
    }
}
