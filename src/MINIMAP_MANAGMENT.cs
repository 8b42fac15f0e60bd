/*
 * Shows the waypoint for the current cargo route and shows or hides the minimap objects. When the
 * component is enabled, OnEnable copies the origin and destination strings from CARGO_MODE into
 * static fields and deactivates every entry of WAYPOINTS_. It then runs a fixed table of string
 * tests that activates the waypoint whose index belongs to that origin and destination pair. Each
 * place is matched by its Russian or its English spelling, so either language selects the same
 * waypoint. Update then runs every frame and toggles the four minimap objects from Time.timeScale
 * and GLOBAL_MAP.MAPVIEW, and the map view takes precedence.
 */
using UnityEngine;
using UnityEngine.UI;

public class MINIMAP_MANAGMENT : MonoBehaviour 
{
	/// <summary>
	/// Update always switches HIDE and the three MINIMAP_ objects together, so all four share one
	/// visibility state at the end of each frame.
	/// </summary>
	public GameObject HIDE;
	public GameObject MINIMAP_2D;
	public GameObject MINIMAP_PLAYER;
	public GameObject MINIMAP_CAMERA;
	/// <summary>
	/// The table in OnEnable addresses indices 0 to 65. A match on a pair whose index is at or past
	/// the array length throws IndexOutOfRangeException. A null entry throws NullReferenceException
	/// in the clearing loop, which visits every entry whatever the length.
	/// </summary>
	public GameObject[] WAYPOINTS_;
	/// <summary>
	/// Holds the destination copied at enable time. Because it is static, every instance of this
	/// component shares it, and it keeps its last value after the object is disabled.
	/// </summary>
	public static string KUDA_;
	/// <summary>
	/// Holds the origin, filled the same way as KUDA_ but from CARGO_MODE.GRUZ_OTKUDA.
	/// </summary>
	public static string OTKUDA_;
	/// <summary>
	/// OnEnable sets this static flag to false each time it runs; nothing else in this class reads
	/// or sets it.
	/// </summary>
	public static bool CALL_911;

	/// <summary>
	/// Runs each time the object becomes active, so the waypoint is rebuilt from whatever route
	/// CARGO_MODE holds at that moment. A route change while the object stays enabled is not picked
	/// up until it is disabled and enabled again.
	/// </summary>
	void OnEnable () 
	{
		CALL_911 = false;
		// CARGO_MODE must hold the route before this object is enabled. A null or unlisted string
		// makes every test below false, because string == compares by value and accepts null, and
		// the minimap then shows no waypoint.
		OTKUDA_ = CARGO_MODE.GRUZ_OTKUDA;
		KUDA_ = CARGO_MODE.GRUZ_KUDA;

		// Deactivating every waypoint first means that, after a re-enable with a new route, the
		// previous route's waypoint does not stay visible next to the new one.
		for(int z = 0; z < WAYPOINTS_.Length; z++)
		WAYPOINTS_[z].SetActive(false);
//1

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				// Comparisons are exact and case-sensitive. Ozersk city to v. Nizhnegorskoye, or
				// the Cyrillic forms, lights index 0, but a spelling with an extra space or
				// different case matches nothing.
				if (KUDA_ == "с.Нижнегорское" || KUDA_ == "v. Nizhnegorskoye")
					WAYPOINTS_[0].SetActive(true);
			}
		
		// Most pairs are tested in both directions and share one index, so the return trip shows
		// the same waypoint. For example, origin v. Nizhnegorskoye with destination Ozersk city
		// also reaches index 0.
		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				if (KUDA_ == "г. Озерск" || KUDA_ == "Ozersk city")
					WAYPOINTS_[0].SetActive(true);		
			}

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				if (KUDA_ == "г. Южный" || KUDA_ == "South city")
					WAYPOINTS_[1].SetActive(true);
			}

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				if (KUDA_ == "г. Озерск" || KUDA_ == "Ozersk city")
					WAYPOINTS_[1].SetActive(true);		
			}

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				// The oilfield accepts three spellings: the English one and two Russian ones, with
				// and without quotation marks around the name. All three map to index 2.
				if (KUDA_ == "Месторождение Северное" || KUDA_ == "North oilfield" || KUDA_ == "Месторождение \"Северное\"")
					WAYPOINTS_[2].SetActive(true);
			}
		
		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				if (KUDA_ == "г. Озерск" || KUDA_ == "Ozersk city")
					WAYPOINTS_[2].SetActive(true);		
			}

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				if (KUDA_ == "Морской порт" || KUDA_ == "Sea port")
					WAYPOINTS_[3].SetActive(true);
			}

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				if (KUDA_ == "г. Озерск" || KUDA_ == "Ozersk city")
					WAYPOINTS_[3].SetActive(true);		
			}

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				if (KUDA_ == "Медвежья гора" || KUDA_ == "Bear mountain")
					WAYPOINTS_[4].SetActive(true);
			}

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				if (KUDA_ == "г. Озерск" || KUDA_ == "Ozersk city")
					WAYPOINTS_[4].SetActive(true);		
			}

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				// The military base, the forest grove and both sawmills appear in the table only
				// as destinations. A route that starts at one of them, such as Military base to
				// Ozersk city, matches no block and leaves every waypoint inactive.
				if (KUDA_ == "Военная база \"Заря\"" || KUDA_ == "Military base")
					WAYPOINTS_[5].SetActive(true);
			}

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				if (KUDA_ == "д. Лесная роща" || KUDA_ == "v. Forest grove")
					WAYPOINTS_[6].SetActive(true);
			}	

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				if (KUDA_ == "Карьер \"Дружба\"" || KUDA_ == "Career")
					WAYPOINTS_[7].SetActive(true);
			}	

		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "г. Озерск" || KUDA_ == "Ozersk city")
					WAYPOINTS_[7].SetActive(true);		
			}

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				if (KUDA_ == "с. Каменное" || KUDA_ == "v. Stone")
					WAYPOINTS_[8].SetActive(true);
			}

		if (OTKUDA_ == "с. Каменное" || OTKUDA_ == "v. Stone")
			{
				if (KUDA_ == "г. Озерск" || KUDA_ == "Ozersk city")
					WAYPOINTS_[8].SetActive(true);		
			}

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				if (KUDA_ == "Леспромхоз \"Южный\"" || KUDA_ == "South Sawmill")
					WAYPOINTS_[9].SetActive(true);
			}																	

		if (OTKUDA_ == "г. Озерск" || OTKUDA_ == "Ozersk city")
			{
				if (KUDA_ == "Леспромхоз \"Восточный\"" || KUDA_ == "East Sawmill")
					WAYPOINTS_[10].SetActive(true);
			}

//2

		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				// Indices run pair by pair, with each place paired with every place listed after
				// it. This gives groups of 11, 10, 9, 8, 7, 6, 5 and 4 indices, covering 0 to 59.
				// This second group, indices 11 to 20, does not repeat the Nizhnegorskoye and
				// Ozersk pair, which already has index 0.
				if (KUDA_ == "г. Южный" || KUDA_ == "South city")
					WAYPOINTS_[11].SetActive(true);
			}

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				if (KUDA_ == "с.Нижнегорское" || KUDA_ == "v. Nizhnegorskoye")
					WAYPOINTS_[11].SetActive(true);		
			}

		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				if (KUDA_ == "Месторождение Северное" || KUDA_ == "North oilfield" || KUDA_ == "Месторождение \"Северное\"")
					WAYPOINTS_[12].SetActive(true);
			}
		
		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				if (KUDA_ == "с.Нижнегорское" || KUDA_ == "v. Nizhnegorskoye")
					WAYPOINTS_[12].SetActive(true);		
			}

		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				if (KUDA_ == "Морской порт" || KUDA_ == "Sea port")
					WAYPOINTS_[13].SetActive(true);
			}

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				if (KUDA_ == "с.Нижнегорское" || KUDA_ == "v. Nizhnegorskoye")
					WAYPOINTS_[13].SetActive(true);		
			}

		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				if (KUDA_ == "Медвежья гора" || KUDA_ == "Bear mountain")
					WAYPOINTS_[14].SetActive(true);
			}

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				if (KUDA_ == "с.Нижнегорское" || KUDA_ == "v. Nizhnegorskoye")
					WAYPOINTS_[14].SetActive(true);		
			}

		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				if (KUDA_ == "Военная база \"Заря\"" || KUDA_ == "Military base")
					WAYPOINTS_[15].SetActive(true);
			}

		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				if (KUDA_ == "д. Лесная роща" || KUDA_ == "v. Forest grove")
					WAYPOINTS_[16].SetActive(true);
			}	

		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				if (KUDA_ == "Карьер \"Дружба\"" || KUDA_ == "Career")
					WAYPOINTS_[17].SetActive(true);
			}	

		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "с.Нижнегорское" || KUDA_ == "v. Nizhnegorskoye")
					WAYPOINTS_[17].SetActive(true);		
			}

		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				if (KUDA_ == "с. Каменное" || KUDA_ == "v. Stone")
					WAYPOINTS_[18].SetActive(true);
			}

		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				if (KUDA_ == "Леспромхоз \"Южный\"" || KUDA_ == "South Sawmill")
					WAYPOINTS_[19].SetActive(true);
			}

		if (OTKUDA_ == "с.Нижнегорское" || OTKUDA_ == "v. Nizhnegorskoye")
			{
				if (KUDA_ == "Леспромхоз \"Восточный\"" || KUDA_ == "East Sawmill")
					WAYPOINTS_[20].SetActive(true);
			}

//3

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				// Third group, indices 21 to 29, with South city as the fixed end; nine partners
				// remain once Ozersk and Nizhnegorskoye are paired.
				if (KUDA_ == "Месторождение Северное" || KUDA_ == "North oilfield" || KUDA_ == "Месторождение \"Северное\"")
					WAYPOINTS_[21].SetActive(true);
			}
		
		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				if (KUDA_ == "г. Южный" || KUDA_ == "South city")
					WAYPOINTS_[21].SetActive(true);		
			}

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				if (KUDA_ == "Морской порт" || KUDA_ == "Sea port")
					WAYPOINTS_[22].SetActive(true);
			}

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				if (KUDA_ == "г. Южный" || KUDA_ == "South city")
					WAYPOINTS_[22].SetActive(true);		
			}

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				if (KUDA_ == "Медвежья гора" || KUDA_ == "Bear mountain")
					WAYPOINTS_[23].SetActive(true);
			}

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				if (KUDA_ == "г. Южный" || KUDA_ == "South city")
					WAYPOINTS_[23].SetActive(true);		
			}

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				if (KUDA_ == "Военная база \"Заря\"" || KUDA_ == "Military base")
					WAYPOINTS_[24].SetActive(true);
			}

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				if (KUDA_ == "д. Лесная роща" || KUDA_ == "v. Forest grove")
					WAYPOINTS_[25].SetActive(true);
			}	

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				if (KUDA_ == "Карьер \"Дружба\"" || KUDA_ == "Career")
					WAYPOINTS_[26].SetActive(true);
			}	

		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "г. Южный" || KUDA_ == "South city")
					WAYPOINTS_[26].SetActive(true);		
			}

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				if (KUDA_ == "с. Каменное" || KUDA_ == "v. Stone")
					WAYPOINTS_[27].SetActive(true);
			}

		if (OTKUDA_ == "с. Каменное" || OTKUDA_ == "v. Stone")
			{
				if (KUDA_ == "г. Южный" || KUDA_ == "South city")
					WAYPOINTS_[27].SetActive(true);		
			}

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				if (KUDA_ == "Леспромхоз \"Южный\"" || KUDA_ == "South Sawmill")
					WAYPOINTS_[28].SetActive(true);
			}																	

		if (OTKUDA_ == "г. Южный" || OTKUDA_ == "South city")
			{
				if (KUDA_ == "Леспромхоз \"Восточный\"" || KUDA_ == "East Sawmill")
					WAYPOINTS_[29].SetActive(true);
			}

//4

		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				// Fourth group, indices 30 to 37, tests the oilfield in any of its three spellings
				// against the eight remaining places.
				if (KUDA_ == "Морской порт" || KUDA_ == "Sea port")
					WAYPOINTS_[30].SetActive(true);
			}

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				if (KUDA_ == "Месторождение Северное" || KUDA_ == "North oilfield" || KUDA_ == "Месторождение \"Северное\"")
					WAYPOINTS_[30].SetActive(true);		
			}

		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				if (KUDA_ == "Медвежья гора" || KUDA_ == "Bear mountain")
					WAYPOINTS_[31].SetActive(true);
			}

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				if (KUDA_ == "Месторождение Северное" || KUDA_ == "North oilfield" || KUDA_ == "Месторождение \"Северное\"")
					WAYPOINTS_[31].SetActive(true);		
			}

		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				if (KUDA_ == "Военная база \"Заря\"" || KUDA_ == "Military base")
					WAYPOINTS_[32].SetActive(true);
			}

		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				if (KUDA_ == "д. Лесная роща" || KUDA_ == "v. Forest grove")
					WAYPOINTS_[33].SetActive(true);
			}	

		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				if (KUDA_ == "Карьер \"Дружба\"" || KUDA_ == "Career")
					WAYPOINTS_[34].SetActive(true);
			}	

		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "Месторождение Северное" || KUDA_ == "North oilfield" || KUDA_ == "Месторождение \"Северное\"")
					WAYPOINTS_[34].SetActive(true);		
			}

		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				if (KUDA_ == "с. Каменное" || KUDA_ == "v. Stone")
					WAYPOINTS_[35].SetActive(true);
			}

		if (OTKUDA_ == "с. Каменное" || OTKUDA_ == "v. Stone")
			{
				if (KUDA_ == "Месторождение Северное" || KUDA_ == "North oilfield" || KUDA_ == "Месторождение \"Северное\"")
					WAYPOINTS_[35].SetActive(true);		
			}

		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				if (KUDA_ == "Леспромхоз \"Южный\"" || KUDA_ == "South Sawmill")
					WAYPOINTS_[36].SetActive(true);
			}																	

		if (OTKUDA_ == "Месторождение Северное" || OTKUDA_ == "North oilfield" || OTKUDA_ == "Месторождение \"Северное\"")
			{
				if (KUDA_ == "Леспромхоз \"Восточный\"" || KUDA_ == "East Sawmill")
					WAYPOINTS_[37].SetActive(true);
			}

//5

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				// Fifth group, indices 38 to 44, for the port. These blocks use the English
				// spelling Sea port with a space, while the Noyabrsk blocks further down test
				// Seaport, so the English form decides which group can match.
				if (KUDA_ == "Медвежья гора" || KUDA_ == "Bear mountain")
					WAYPOINTS_[38].SetActive(true);
			}

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				if (KUDA_ == "Морской порт" || KUDA_ == "Sea port")
					WAYPOINTS_[38].SetActive(true);		
			}

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				if (KUDA_ == "Военная база \"Заря\"" || KUDA_ == "Military base")
					WAYPOINTS_[39].SetActive(true);
			}

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				if (KUDA_ == "д. Лесная роща" || KUDA_ == "v. Forest grove")
					WAYPOINTS_[40].SetActive(true);
			}	

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				if (KUDA_ == "Карьер \"Дружба\"" || KUDA_ == "Career")
					WAYPOINTS_[41].SetActive(true);
			}	

		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "Морской порт" || KUDA_ == "Sea port")
					WAYPOINTS_[41].SetActive(true);		
			}

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				if (KUDA_ == "с. Каменное" || KUDA_ == "v. Stone")
					WAYPOINTS_[42].SetActive(true);
			}

		if (OTKUDA_ == "с. Каменное" || OTKUDA_ == "v. Stone")
			{
				if (KUDA_ == "Морской порт" || KUDA_ == "Sea port")
					WAYPOINTS_[42].SetActive(true);		
			}

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				if (KUDA_ == "Леспромхоз \"Южный\"" || KUDA_ == "South Sawmill")
					WAYPOINTS_[43].SetActive(true);
			}																	

		if (OTKUDA_ == "Морской порт" || OTKUDA_ == "Sea port")
			{
				if (KUDA_ == "Леспромхоз \"Восточный\"" || KUDA_ == "East Sawmill")
					WAYPOINTS_[44].SetActive(true);
			}

//6

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				// Bear mountain takes indices 45 to 50, then v. Stone 51 to 55 and Career 56 to
				// 59. Every block is a separate if rather than an else-if, so the whole table is
				// evaluated even after a match.
				if (KUDA_ == "Военная база \"Заря\"" || KUDA_ == "Military base")
					WAYPOINTS_[45].SetActive(true);
			}

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				if (KUDA_ == "д. Лесная роща" || KUDA_ == "v. Forest grove")
					WAYPOINTS_[46].SetActive(true);
			}	

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				if (KUDA_ == "Карьер \"Дружба\"" || KUDA_ == "Career")
					WAYPOINTS_[47].SetActive(true);
			}	

		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "Медвежья гора" || KUDA_ == "Bear mountain")
					WAYPOINTS_[47].SetActive(true);		
			}

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				if (KUDA_ == "с. Каменное" || KUDA_ == "v. Stone")
					WAYPOINTS_[48].SetActive(true);
			}

		if (OTKUDA_ == "с. Каменное" || OTKUDA_ == "v. Stone")
			{
				if (KUDA_ == "Медвежья гора" || KUDA_ == "Bear mountain")
					WAYPOINTS_[48].SetActive(true);		
			}

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				if (KUDA_ == "Леспромхоз \"Южный\"" || KUDA_ == "South Sawmill")
					WAYPOINTS_[49].SetActive(true);
			}																	

		if (OTKUDA_ == "Медвежья гора" || OTKUDA_ == "Bear mountain")
			{
				if (KUDA_ == "Леспромхоз \"Восточный\"" || KUDA_ == "East Sawmill")
					WAYPOINTS_[50].SetActive(true);
			}

		// Stone is paired here with the base, the grove, Career and both sawmills. Its pairs with
		// earlier places were given indices in previous groups, for example Sea port and v. Stone
		// at index 42.
		if (OTKUDA_ == "с. Каменное" || OTKUDA_ == "v. Stone")
			{
				if (KUDA_ == "Военная база \"Заря\"" || KUDA_ == "Military base")
					WAYPOINTS_[51].SetActive(true);
			}

		if (OTKUDA_ == "с. Каменное" || OTKUDA_ == "v. Stone")
			{
				if (KUDA_ == "д. Лесная роща" || KUDA_ == "v. Forest grove")
					WAYPOINTS_[52].SetActive(true);
			}	

		if (OTKUDA_ == "с. Каменное" || OTKUDA_ == "v. Stone")
			{
				if (KUDA_ == "Карьер \"Дружба\"" || KUDA_ == "Career")
					WAYPOINTS_[53].SetActive(true);
			}	

		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "с. Каменное" || KUDA_ == "v. Stone")
					WAYPOINTS_[53].SetActive(true);		
			}

		if (OTKUDA_ == "с. Каменное" || OTKUDA_ == "v. Stone")
			{
				if (KUDA_ == "Леспромхоз \"Южный\"" || KUDA_ == "South Sawmill")
					WAYPOINTS_[54].SetActive(true);
			}

		if (OTKUDA_ == "с. Каменное" || OTKUDA_ == "v. Stone")
			{
				if (KUDA_ == "Леспромхоз \"Восточный\"" || KUDA_ == "East Sawmill")
					WAYPOINTS_[55].SetActive(true);
			}

		// Career closes the first table at index 59. Its four partners here appear only as
		// destinations, so none of these four blocks has a reverse-direction twin.
		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "Военная база \"Заря\"" || KUDA_ == "Military base")
					WAYPOINTS_[56].SetActive(true);
			}

		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "д. Лесная роща" || KUDA_ == "v. Forest grove")
					WAYPOINTS_[57].SetActive(true);
			}	

		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "Леспромхоз \"Южный\"" || KUDA_ == "South Sawmill")
					WAYPOINTS_[58].SetActive(true);
			}	

		if (OTKUDA_ == "Карьер \"Дружба\"" || OTKUDA_ == "Career")
			{
				if (KUDA_ == "Леспромхоз \"Восточный\"" || KUDA_ == "East Sawmill")
					WAYPOINTS_[59].SetActive(true);
			}		

//7 доп вэй поинты

		if (OTKUDA_ == "г. Ноябрьск" || OTKUDA_ == "с. Noyabrsk")
			{
				// A separate set, indices 60 to 65, covers routes from Noyabrsk to six
				// destinations. Noyabrsk is matched by either of its two spellings as written.
				// These routes are tested in one direction only and share no index with 0 to 59.
				if (KUDA_ == "с. Северное" || KUDA_ == "Northern village")
					WAYPOINTS_[60].SetActive(true);
			}

		if (OTKUDA_ == "г. Ноябрьск" || OTKUDA_ == "с. Noyabrsk")
			{
				if (KUDA_ == "Фабрика" || KUDA_ == "Factory")
					WAYPOINTS_[61].SetActive(true);
			}

		if (OTKUDA_ == "г. Ноябрьск" || OTKUDA_ == "с. Noyabrsk")
			{
				if (KUDA_ == "Метеостанция" || KUDA_ == "Weather station")
					WAYPOINTS_[62].SetActive(true);
			}

		if (OTKUDA_ == "г. Ноябрьск" || OTKUDA_ == "с. Noyabrsk")
			{
				if (KUDA_ == "Месторождение \"Русское\"" || KUDA_ == "OilField \" Russian\"")
					WAYPOINTS_[63].SetActive(true);
			}

		if (OTKUDA_ == "г. Ноябрьск" || OTKUDA_ == "с. Noyabrsk")
			{
				// From Noyabrsk the English destination must be Seaport, because the spelling Sea
				// port used in indices 3 to 44 does not match here. The Russian form matches in
				// both places.
				if (KUDA_ == "Морской порт" || KUDA_ == "Seaport")
					WAYPOINTS_[64].SetActive(true);
			}

		if (OTKUDA_ == "г. Ноябрьск" || OTKUDA_ == "с. Noyabrsk")
			{
				if (KUDA_ == "с. Приморское" || KUDA_ == "Seaside village")
					WAYPOINTS_[65].SetActive(true);
			}
	}

	/// <summary>
	/// Runs every frame and sets all four objects explicitly, so any change made to them elsewhere
	/// is overwritten within one frame.
	/// </summary>
	void Update () 
	{
		// The minimap is shown only while Time.timeScale equals exactly 1.1f; any other value,
		// including 0 or 1, hides all four objects. The float test is exact, so the scale must be
		// exactly 1.1f for the show branch to run.
		if(Time.timeScale != 1.1f)
		{
			MINIMAP_2D.SetActive(false);
			MINIMAP_PLAYER.SetActive(false);
			MINIMAP_CAMERA.SetActive(false);
			HIDE.SetActive(false);
		}
		else
		{
			MINIMAP_2D.SetActive(true);
			MINIMAP_PLAYER.SetActive(true);
			MINIMAP_CAMERA.SetActive(true);
			HIDE.SetActive(true);
		}
		
		// This check comes after the time-scale test so that it wins. While GLOBAL_MAP.MAPVIEW is
		// true, the four objects are shown even when timeScale is, for example, 0. When it is
		// false, the result of the time-scale branch stands.
		if(GLOBAL_MAP.MAPVIEW)
		{
			MINIMAP_2D.SetActive(true);
			MINIMAP_PLAYER.SetActive(true);
			MINIMAP_CAMERA.SetActive(true);
			HIDE.SetActive(true);
		}
	}
}
