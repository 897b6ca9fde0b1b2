using UnityEngine;

public class InappPurchases : MonoBehaviour {

	/// <summary>
	/// A paid purchase stores the keys GUIManager reads; an unpaid one changes nothing.
	/// </summary>
	public void Purchase(string id){
		if (!Store.Purchase (id)) {
			print ("Purchase failed: " + id);
			return;
		}
		if (id == "removeads") {
			PlayerPrefs.SetInt ("removeads", 1);
		}
		if (id == "unlocktrain") {
			PlayerPrefs.SetInt ("Trainunlock", 10);
		}
		if (id == "unlocklevels") {
			for (int i = 2; i <= 9; i++)
				PlayerPrefs.SetInt ("levellocked" + i, i);
		}
	}
}
