/*
 * An empty panel type that adds nothing to UIBoxBase.
 */
using UnityEngine;

public class DailySignGiftPanel : UIBoxBase {	
}
