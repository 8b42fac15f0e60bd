/*
 * Fills a scroll list with item prefabs, then reorders them for a short time. OnEnable builds the
 * list only while CREATE_ITEMS is 0, starts a timer and scrolls to the top. In each LateUpdate
 * while the timer runs, items with need_level 0 move to the front and non-interactable items move
 * further down.
 */
using UnityEngine ;
using UnityEngine.UI ;

public class CARGO_GENERATOR : MonoBehaviour {
	public GameObject SCROLLBAR;
	public GameObject ITEM_PREFAB;
	public RectTransform ParentPanel;
	private int ITEMS;
	private float scrol_reset;
	public int CREATE_ITEMS;
	public int CAT;
	public bool mafia_cargo;
	
	private void OnEnable()
	{
		scrol_reset = 0.2f;
		SCROLLBAR.GetComponent<Scrollbar>().value = 1;
		if(CREATE_ITEMS == 0)
		{
			if(mafia_cargo)
			{
				// Random.Range with ints excludes the upper bound, so the mafia list gets 3 to 5
				// items and other lists get 6 to 8.
				ITEMS = Random.Range(3, 6);
			}
			else
			{
				ITEMS = Random.Range(6, 9);
			}
			for (int n = 0; n < ITEMS; n++) 
			{
				GameObject panelObject = Instantiate(ITEM_PREFAB);
				// Passing false keeps the prefab's local layout values instead of keeping its
				// world position.
				panelObject.transform.SetParent(ParentPanel, false);
			}
			// Marks the list as built; later enables skip generation until something sets this
			// back to 0.
			CREATE_ITEMS = 1; 
		}
	}
	
	void LateUpdate()
	{
		if(scrol_reset > 0)
		{
			scrol_reset -= Time.deltaTime;
			// Searches the whole scene for active ITEM objects, not only the children of
			// ParentPanel; CAT only decides which component type need_level is read from.
			GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("ITEM");
			foreach (var go in gameObjects)
			{
				if (CAT == 0)
				{
					if(go.GetComponent<ITEM_>().need_level == 0)
					{
						go.gameObject.transform.SetAsFirstSibling();
					}
					if(go.GetComponent<Button>().interactable == false)
					{
						// A locked item is asked to move to its current index times its
						// need_level, so index 2 with need_level 3 is asked to move to index 6.
						go.gameObject.transform.SetSiblingIndex(go.gameObject.transform.GetSiblingIndex() *  go.GetComponent<ITEM_>().need_level);
					}
				}
				if (CAT == 1)
				{
					if(go.GetComponent<ITEM_1>().need_level == 0)
					{
						go.gameObject.transform.SetAsFirstSibling();
					}
					if(go.GetComponent<Button>().interactable == false)
					{
						go.gameObject.transform.SetSiblingIndex(go.gameObject.transform.GetSiblingIndex() *  go.GetComponent<ITEM_1>().need_level);
					}
				}
				if (CAT == 2)
				{
					if(go.GetComponent<ITEM_2>().need_level == 0)
					{
						go.gameObject.transform.SetAsFirstSibling();
					}
					if(go.GetComponent<Button>().interactable == false)
					{
						go.gameObject.transform.SetSiblingIndex(go.gameObject.transform.GetSiblingIndex() *  go.GetComponent<ITEM_2>().need_level);
					}
				}
				if (CAT == 3)
				{
					if(go.GetComponent<ITEM_3>().need_level == 0)
					{
						go.gameObject.transform.SetAsFirstSibling();
					}
					if(go.GetComponent<Button>().interactable == false)
					{
						go.gameObject.transform.SetSiblingIndex(go.gameObject.transform.GetSiblingIndex() *  go.GetComponent<ITEM_3>().need_level);
					}
				}
				if (CAT == 4)
				{
					if(go.GetComponent<ITEM_4>().need_level == 0)
					{
						go.gameObject.transform.SetAsFirstSibling();
					}
					if(go.GetComponent<Button>().interactable == false)
					{
						go.gameObject.transform.SetSiblingIndex(go.gameObject.transform.GetSiblingIndex() *  go.GetComponent<ITEM_4>().need_level);
					}
				}
				if (CAT == 5)
				{
					if(go.GetComponent<ITEM_5>().need_level == 0)
					{
						go.gameObject.transform.SetAsFirstSibling();
					}
					if(go.GetComponent<Button>().interactable == false)
					{
						go.gameObject.transform.SetSiblingIndex(go.gameObject.transform.GetSiblingIndex() *  go.GetComponent<ITEM_5>().need_level);
					}
				}
				if (CAT == 6)
				{
					if(go.GetComponent<ITEM_6>().need_level == 0)
					{
						go.gameObject.transform.SetAsFirstSibling();
					}
					if(go.GetComponent<Button>().interactable == false)
					{
						go.gameObject.transform.SetSiblingIndex(go.gameObject.transform.GetSiblingIndex() *  go.GetComponent<ITEM_6>().need_level);
					}
				}
				if (CAT == 7)
				{
					if(go.GetComponent<ITEM_7>().need_level == 0)
					{
						go.gameObject.transform.SetAsFirstSibling();
					}
					if(go.GetComponent<Button>().interactable == false)
					{
						go.gameObject.transform.SetSiblingIndex(go.gameObject.transform.GetSiblingIndex() *  go.GetComponent<ITEM_7>().need_level);
					}
				}
				if (CAT == 8)
				{
					if(go.GetComponent<ITEM_8>().need_level == 0)
					{
						go.gameObject.transform.SetAsFirstSibling();
					}
					if(go.GetComponent<Button>().interactable == false)
					{
						go.gameObject.transform.SetSiblingIndex(go.gameObject.transform.GetSiblingIndex() *  go.GetComponent<ITEM_8>().need_level);
					}
				}
				if (CAT == 9)
				{
					if(go.GetComponent<ITEM_9>().need_level == 0)
					{
						go.gameObject.transform.SetAsFirstSibling();
					}
					if(go.GetComponent<Button>().interactable == false)
					{
						go.gameObject.transform.SetSiblingIndex(go.gameObject.transform.GetSiblingIndex() *  go.GetComponent<ITEM_9>().need_level);
					}
				}
				// Writing 0.99 and then 1 makes the value really change on every pass, so the
				// scrollbar re-applies its top position even when it already reads 1.
				SCROLLBAR.GetComponent<Scrollbar>().value = 0.99f;
				SCROLLBAR.GetComponent<Scrollbar>().value = 1;
			}
			// Ends the sorting once the remaining time falls below 0.1, so from the starting 0.2
			// it runs for about 0.1 seconds of frames.
			if(scrol_reset < 0.1f) scrol_reset = 0;
		}
	}
}
