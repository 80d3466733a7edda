/*
 * Turns an integer amount into chip objects by splitting it into denominations from 1,000,000 down
 * to 1, largest first. addChipsNow spawns the whole set at once and returns it. addChips schedules
 * one build call per chip, 0.1 × timerLag seconds apart. The plain build methods throw chips with
 * a velocity, and the variants ending in x spawn still chips tagged "ChipsInPot". setAmount keeps
 * the running total in amount and sends only the difference to addChips, and Start must run first
 * so that offset and the three stacking sounds are set.
 */
using UnityEngine;

[System.Serializable]
public class ChipStack : MonoBehaviour {

	public  int amount ;
	public  GameObject oneBuck ;
	public  GameObject fiveBucks ;
	public  GameObject twentyFiveBucks ;
	public  GameObject hundredBucks ;
	public  GameObject TenKBucks ;
	public  GameObject OneKBucks ;
	public  GameObject HundredKBucks ;
	public  GameObject MillionBucks ;
	public  AudioSource stackChips1 ;
	public  AudioSource stackChips2 ;
	/// <summary>
	/// Added to the per-chip counter in addChips, and each counter step is 0.1 seconds, so the
	/// default of 1 spaces chips 0.1 s apart and 0 would spawn them all at once.
	/// </summary>
	public  float timerLag ;
	public  AudioSource stackChips3 ;
	public  Vector3 offset ;
	/// <summary>
	/// When true, which is the default, Start replaces the direction to the pot with a straight
	/// 0.75 step along z.
	/// </summary>
	public  bool isUpDownTable ;
	public  bool isOnRewardScreen ;
	public  bool rainNow ;
	public  GameObject shadow ;
	//
	// Methods
	//
	public   ChipStack () {
		timerLag = 1;
		isUpDownTable = true;
	}

	public  void Update () {
		// rainNow works as a one-shot trigger: it is cleared after one burst, so setting it again
		// repeats the burst.
		if( rainNow == false )
			return;
		// 98 comes out as three 25s, four 5s and three 1s.
		addChipsNow(98);
		rainNow = false;
	}
	
	/// <summary>
	/// Schedules seven addChipsInMotion calls one second apart, each raising amount by 37, for 259
	/// in total.
	/// </summary>
	public  void letItRain () {
		Invoke ("addChipsInMotion", 1);
		Invoke ("addChipsInMotion", 2);
		Invoke ("addChipsInMotion", 3);
		Invoke ("addChipsInMotion", 4);
		Invoke ("addChipsInMotion", 5);
		Invoke ("addChipsInMotion", 6);
		Invoke ("addChipsInMotion", 7);
	}
	
	/// <summary>
	/// Schedules the same seven calls as letItRain.
	/// </summary>
	public  void letItRain2k () {
		Invoke ("addChipsInMotion", 1);
		Invoke ("addChipsInMotion", 2);
		Invoke ("addChipsInMotion", 3);
		Invoke ("addChipsInMotion", 4);
		Invoke ("addChipsInMotion", 5);
		Invoke ("addChipsInMotion", 6);
		Invoke ("addChipsInMotion", 7);
	}
	
	/// <summary>
	/// Makes four setAmount steps of 10, 9, 9 and 9 rather than one of 37, so each step is split on
	/// its own: 10 gives two 5s, and each 9 gives one 5 and four 1s.
	/// </summary>
	public  void addChipsInMotion () {
		setAmount (amount + 10);
		setAmount (amount + 9);
		setAmount (amount + 9);
		setAmount (amount + 9);
	}
	
	/// <summary>
	/// For each target i, spawns amountEach[i] worth of chips at this stack and throws them toward
	/// where[i]; amountEach needs at least as many entries as where.
	/// </summary>
	public  void splitPot (int[] amountEach, Vector3[] where) {
		for( int i = 0; i < where.Length; i++ ) {

			GameObject[] gos = addChipsNow(amountEach[i]);
			for( int j = 0; j < gos.Length; j++ ) {
				// The velocity is three times the vector from this stack to the target, so farther
				// targets get faster throws; the chips are removed 2 seconds later.
				gos[j].rigidbody.velocity = where[i] * 3 - transform.position * 3;
				Destroy (gos[j], 2);
			}
		}
	}
	
	public  void Start () {
		GameObject go = GameObject.Find ("ThePot");
		
		GameObject ao = GameObject.Find( "SoundEffects1" );
		// When the object is not found this only prints, and that sound stays unset.
		if( !ao  )
			print( "Can't find SoundEffects1 audio source" );
		else
		stackChips1 = (AudioSource)ao.transform.GetComponent("AudioSource");
  
		ao = GameObject.Find( "SoundEffects2" );
		if( !ao  )
			print( "Can't find SoundEffects2 audio source" );
		else
		stackChips2 = (AudioSource)ao.transform.GetComponent("AudioSource");
  
		ao = GameObject.Find( "SoundEffects3" );
		if( !ao  )
			print( "Can't find SoundEffects3 audio source" );
		else
		stackChips3 = (AudioSource)ao.transform.GetComponent("AudioSource");
		
		// With the pot found, offset is the unit vector from the pot to this stack; the build
		// methods add offset * -5, which throws chips back toward the pot.
		if( go )
			offset = Vector3.Normalize(transform.position - go.transform.position);
		// Only the side of the pot the stack sits on is kept: an offset.z of -0.3 becomes -0.75,
		// and 0 becomes +0.75 because Mathf.Sign treats zero as positive.
		if( isUpDownTable == true ) {
			offset.x = 0;
			offset.y = 0;
			offset.z = 0.75f * Mathf.Sign(offset.z);
		}
		
		hideShadow ();
	}
	
	/// <summary>
	/// Splits greedily, spawns every chip at once at the stack's position and returns all of them.
	/// 1,234 gives one 1k, two 100s, one 25, one 5 and four 1s, nine objects in all. Zero or a
	/// negative amount gives an empty array, since each count truncates toward zero and fails the
	/// &gt; 0 test.
	/// </summary>
	public  GameObject[] addChipsNow (int amountOfChips) {
		int chipCount;
		int remainder = amountOfChips;
		GameObject[] ourCreations;
		UnityScript.Lang.Array tempCreations = new UnityScript.Lang.Array();
		GameObject tempCreation = null;

		// Millions
		chipCount = amountOfChips / 1000000;
		if( chipCount > 0 ) {
			for( int i = 0; i < chipCount; i++ ) {
				tempCreation = (GameObject)Instantiate(MillionBucks, transform.position, Quaternion.identity);
	            tempCreations.Push( tempCreation );
			}
  			remainder = remainder % 1000000;
		}

		chipCount = remainder / 100000;
		if( chipCount > 0 ) {
			for( int i = 0; i < chipCount; i++ ) {
				tempCreation = (GameObject)Instantiate(HundredKBucks, transform.position, Quaternion.identity);
	            tempCreations.Push( tempCreation );
			}
  			remainder = remainder % 100000;
		}
		
		chipCount = remainder / 10000;
		if( chipCount > 0 ) {
			for( int i = 0; i < chipCount; i++ ) {
				tempCreation = (GameObject)Instantiate(TenKBucks, transform.position, Quaternion.identity);
	            tempCreations.Push( tempCreation );
			}
  			remainder = remainder % 10000;
		}

		chipCount = remainder / 1000;
		if( chipCount > 0 ) {
			for( int i = 0; i < chipCount; i++ ) {
				tempCreation = (GameObject)Instantiate(OneKBucks, transform.position, Quaternion.identity);
	            tempCreations.Push( tempCreation );
			}
  			remainder = remainder % 1000;
		}

		chipCount = remainder / 100;
		if( chipCount > 0 ) {
			for( int i = 0; i < chipCount; i++ ) {
				tempCreation = (GameObject)Instantiate(hundredBucks, transform.position, Quaternion.identity);
	            tempCreations.Push( tempCreation );
			}
  			remainder = remainder % 100;
		}

		chipCount = remainder / 25;
		if( chipCount > 0 ) {
			for( int i = 0; i < chipCount; i++ ) {
				tempCreation = (GameObject)Instantiate(twentyFiveBucks, transform.position, Quaternion.identity);
	            tempCreations.Push( tempCreation );
			}
  			remainder = remainder % 25;
		}

		chipCount = remainder / 5;
		if( chipCount > 0 ) {
			for( int i = 0; i < chipCount; i++ ) {
				tempCreation = (GameObject)Instantiate(fiveBucks, transform.position, Quaternion.identity);
	            tempCreations.Push( tempCreation );
			}
  			remainder = remainder % 5;
		}

		chipCount = remainder;
		if( chipCount > 0 ) {
			for( int i = 0; i < chipCount; i++ ) {
				tempCreation = (GameObject)Instantiate(oneBuck, transform.position, Quaternion.identity);
	            tempCreations.Push( tempCreation );
			}
		}

		// Copies the collected objects into a typed array, so callers can set the velocity,
		// position or tag of each one.
		ourCreations = (GameObject[])tempCreations.ToBuiltin (typeof(GameObject));
		return ourCreations;
	}
	
	/// <summary>
	/// Splits the amount like addChipsNow but spawns nothing itself: each chip becomes a delayed
	/// Invoke of a build method, the x variant when isPotChip is true. subCounter grows by timerLag
	/// per chip across all denominations, so with timerLag 1, an amount of 98 schedules three 25s
	/// at 0, 0.1 and 0.2 s, four 5s at 0.3 to 0.6 s and three 1s at 0.7 to 0.9 s. A zero or
	/// negative amount schedules nothing.
	/// </summary>
	public  void addChips (int amountOfChips , bool isPotChip) {
		int remainder = 0;
		int chipCount = 0;
		int i = 0;
		float subCounter = 0;
		// 1,000,000s
		chipCount = amountOfChips / 1000000;
		remainder = amountOfChips;
		if( MillionBucks ) {
			if( chipCount > 0 ) {
				for( i = 0; i < chipCount; i++ ) {
					if( isPotChip == true )
						Invoke ("build1Mx", 0.1f * subCounter);
					else
						Invoke ("build1M", 0.1f * subCounter);
					subCounter = subCounter + timerLag;
				}
				remainder = amountOfChips % 1000000;
			}
		} else
			remainder = amountOfChips;
		// 100,000s
		chipCount = remainder / 100000;
		if( HundredKBucks ) {
			if( chipCount > 0 ) {
				for( i = 0; i < chipCount; i++ ) {
					if( isPotChip == true )
						Invoke ("build100kx", 0.1f * subCounter);
					else
						Invoke ("build100k", 0.1f * subCounter);
					subCounter = subCounter + timerLag;
				}
				remainder = amountOfChips % 100000;
			}
		}
		// 10,000s
		chipCount = remainder / 10000;
		if( chipCount > 0 ) {
			for( i = 0; i < chipCount; i++ ) {
				if( isPotChip == true )
						Invoke ("build10kx", 0.1f * subCounter);
					else
				Invoke ("build10k", 0.1f * subCounter);
				subCounter = subCounter + timerLag;
			}
			remainder = amountOfChips % 10000;
		}
		// 1,000s
		chipCount = remainder / 1000;
		if( chipCount > 0 ) {
			for( i = 0; i < chipCount; i++ ) {
				if( isPotChip == true )
						Invoke ("build1kx", 0.1f * subCounter);
					else
				Invoke ("build1k", 0.1f * subCounter);
				subCounter = subCounter + timerLag;
			}
			remainder = amountOfChips % 1000;
		}
		// 100s
		chipCount = remainder / 100;
		if( chipCount > 0 ) {
			for( i = 0; i < chipCount; i++ ) {
				if( isPotChip == true )
						Invoke ("build100x", 0.1f * subCounter);
					else
				Invoke ("build100", 0.1f * subCounter);
				subCounter = subCounter + timerLag;
			}
			remainder = amountOfChips % 100;
		}
		// 25s
		chipCount = remainder / 25;
		if( chipCount > 0 ) {
			for( i = 0; i < chipCount; i++ ) {
				if( isPotChip == true )
						Invoke ("build25x", 0.1f * subCounter);
					else
				Invoke ("build25", 0.1f * subCounter);
				subCounter = subCounter + timerLag;
			}
			remainder %= 25;
		}
		// 5s
		chipCount = remainder / 5;
		if( chipCount > 0 ) {
			for( i = 0; i < chipCount; i++ ) {
				if( isPotChip == true )
						Invoke ("build5x", 0.1f * subCounter);
					else
				Invoke ("build5", 0.1f * subCounter);
				subCounter = subCounter + timerLag;
			}
			remainder %= 5;
		}
		// 1s
		chipCount = remainder;
		if( chipCount > 0 ) {
			for( i = 0; i < chipCount; i++ ) {
				if( isPotChip == true )
						Invoke ("buildOnex", 0.1f * subCounter);
					else
				Invoke ("buildOne", 0.1f * subCounter);
				subCounter = subCounter + timerLag;
			}
		}
		
		// Only pot additions with a positive amount make a sound, and only when the first source
		// was found.
		if( isPotChip && stackChips1 && amountOfChips > 0 ) { // some way to sort out some user interface sounds
			// The int overload excludes 4 and gives 0 to 3; 0 plays nothing, so about one pot
			// addition in four is silent.
			int soundToPlay = Random.Range (0, 4);
			if( soundToPlay == 1 )
				stackChips1.Play();
			else if( soundToPlay == 2 && stackChips2 )
				stackChips2.Play();
			else if( soundToPlay == 3 && stackChips3 )
				stackChips3.Play();
		}
	}
	
	/// <summary>
	/// Spawns the chips at once, moves them 4 units along -x from this stack and tags them "Chip".
	/// </summary>
	public  void setRemainderAmount (int newAmt) {
		GameObject[] gos = addChipsNow(newAmt);
		// now reposition these chips
		for( int i = 0; i < gos.Length; i++ ) {
			gos[i].transform.position = gameObject.transform.position + new Vector3(-4, 0, 0);
			gos[i].tag = "Chip";
		}
	}
	
	/// <summary>
	/// Does nothing when no shadow object is assigned.
	/// </summary>
	public  void hideShadow () {
		if( shadow )
			shadow.active = false;
	}
	
	public  void showShadow () {
	}
	
	/// <summary>
	/// A lower newAmt gives a negative difference, which addChips turns into no chips, so a
	/// decrease only changes the stored total.
	/// </summary>
	public  void setAmount (int newAmt) {
		// how much is added is the newAmt - amount ( old amount )
		int newChips = newAmt - amount;
		
		// we then update the instance's data with the newAmt
		amount = newAmt;

		// we then add the expected amount of chips of various denominations, with the
		// bigger ones going away first
		addChips (newChips, false);
		
		if( newAmt == 0 ) {
			hideShadow ();
		}
	}
	
	/// <summary>
	/// Each plain builder spawns one chip and sets its velocity to offset * -5 plus a sideways x
	/// term. On the reward screen x is a float from -2.01 to 1.01 times 2.31. Elsewhere
	/// Random.Range(-2, 1) is the int overload and gives only -2, -1 or 0, so x is -0.62, -0.31 or
	/// 0.
	/// </summary>
	public  void build10k () {
		GameObject gg = (GameObject)Instantiate(TenKBucks, transform.position, transform.rotation);
		if( isOnRewardScreen == true )
			gg.rigidbody.velocity = new Vector3(Random.Range(-2.01f, 1.01f) * 2.31f, 0, 0) + offset * -5;
		else
			gg.rigidbody.velocity = new Vector3(Random.Range(-2, 1) * 0.31f, 0, 0) + offset * -5;
		
		if( shadow )
			Invoke ("showShadow", 0.5f);
	}
	
	public  void build1M () {
		GameObject gg = (GameObject)Instantiate(MillionBucks, transform.position, transform.rotation);
		if( isOnRewardScreen == true )
			gg.rigidbody.velocity = new Vector3(Random.Range(-2.01f, 1.01f) * 2.31f, 0, 0) + offset * -5;
		else
			gg.rigidbody.velocity = new Vector3(Random.Range(-2, 1) * 0.31f, 0, 0) + offset * -5;
		
		if( shadow )
			Invoke ("showShadow", 0.5f);
	}

	public  void build100k () {
		GameObject gg = (GameObject)Instantiate(HundredKBucks, transform.position, transform.rotation);
		if( isOnRewardScreen == true )
			gg.rigidbody.velocity = new Vector3(Random.Range(-2.01f, 1.01f) * 2.31f, 0, 0) + offset * -5;
		else
			gg.rigidbody.velocity = new Vector3(Random.Range(-2, 1) * 0.31f, 0, 0) + offset * -5;
		
		if( shadow )
			Invoke ("showShadow", 0.5f);
	}
	
	public  void build1k () {
		// The 1k builder and the smaller ones spawn with identity rotation; the three larger ones
		// use this stack's rotation.
		GameObject gg = (GameObject)Instantiate(OneKBucks, transform.position, Quaternion.identity);
		if( isOnRewardScreen == true )
			gg.rigidbody.velocity = new Vector3(Random.Range(-2.01f, 1.01f) * 2.31f, 0, 0) + offset * -5;
		else
			gg.rigidbody.velocity = new Vector3(Random.Range(-2, 1) * 0.31f, 0, 0) + offset * -5;
		
		if( shadow )
			Invoke ("showShadow", 0.5f);
	}
	
	public  void build100 () {
		GameObject gg = (GameObject)Instantiate(hundredBucks, transform.position, Quaternion.identity);
		if( isOnRewardScreen == true )
			gg.rigidbody.velocity = new Vector3(Random.Range(-2.01f, 1.01f) * 2.31f, 0, 0) + offset * -5;
		else
			gg.rigidbody.velocity = new Vector3(Random.Range(-2, 1) * 0.31f, 0, 0) + offset * -5;
		
		if( shadow )
			Invoke ("showShadow", 0.5f);
	}
	
	public  void build25 () {
		GameObject gg = (GameObject)Instantiate(twentyFiveBucks, transform.position, Quaternion.identity);
		if( isOnRewardScreen == true )
			gg.rigidbody.velocity = new Vector3(Random.Range(-2.01f, 1.01f) * 2.31f, 0, 0) + offset * -5;
		else
			gg.rigidbody.velocity = new Vector3(Random.Range(-2, 1) * 0.31f, 0, 0) + offset * -5;
		
		if( shadow )
			Invoke ("showShadow", 0.5f);
	}
	
	public  void build5 () {
		GameObject gg = (GameObject)Instantiate(fiveBucks, transform.position, Quaternion.identity);
		if( isOnRewardScreen == true )
			gg.rigidbody.velocity = new Vector3(Random.Range(-2.01f, 1.01f) * 2.31f, 0, 0) + offset * -5;
		else
			gg.rigidbody.velocity = new Vector3(Random.Range(-2, 1) * 0.31f, 0, 0) + offset * -5;
		
		if( shadow )
			Invoke ("showShadow", 0.5f);
	}
	
	public  void buildOne () {
		GameObject gg = (GameObject)Instantiate(oneBuck, transform.position, Quaternion.identity);
		if( isOnRewardScreen == true )
			gg.rigidbody.velocity = new Vector3(Random.Range(-2.01f, 1.01f) * 2.31f, 0, 0) + offset * -5;
		else
			gg.rigidbody.velocity = new Vector3(Random.Range(-2, 1) * 0.31f, 0, 0) + offset * -5;
		
		if( shadow )
			Invoke ("showShadow", 0.5f);
	}
	
	/// <summary>
	/// The pot variants set no velocity, so the chip stays where it spawns with the "ChipsInPot"
	/// tag, and the shadow is switched on at once.
	/// </summary>
	public  void build1Mx () {
		GameObject gg = (GameObject)Instantiate(MillionBucks, transform.position, transform.rotation);
		gg.tag = "ChipsInPot";
		
		if( shadow )
			shadow.active = true;
	}


	public  void build100kx () {
		GameObject gg = (GameObject)Instantiate(HundredKBucks, transform.position, transform.rotation);
		gg.tag = "ChipsInPot";
		
		if( shadow )
			shadow.active = true;
	}

	
	public  void build10kx () {
		GameObject gg = (GameObject)Instantiate(TenKBucks, transform.position, transform.rotation);
		gg.tag = "ChipsInPot";
		
		if( shadow )
			shadow.active = true;
	}
	
	public  void build1kx () {
		GameObject gg = (GameObject)Instantiate(OneKBucks, transform.position, transform.rotation);
		gg.tag = "ChipsInPot";
		
		if( shadow )
			shadow.active = true;
	}
	
	public  void build100x () {
		GameObject gg = (GameObject)Instantiate(hundredBucks, transform.position, transform.rotation);
		gg.tag = "ChipsInPot";
		
		if( shadow )
			shadow.active = true;
	}
	
	public  void build25x () {
		GameObject gg = (GameObject)Instantiate(twentyFiveBucks, transform.position, transform.rotation);
		gg.tag = "ChipsInPot";
		
		if( shadow )
			shadow.active = true;
	}
	
	public  void build5x () {
		GameObject gg = (GameObject)Instantiate(fiveBucks, transform.position, transform.rotation);
		gg.tag = "ChipsInPot";
		
		if( shadow )
			shadow.active = true;
	}
	
	public  void buildOnex () {
		GameObject gg = (GameObject)Instantiate(oneBuck, transform.position, transform.rotation);
		gg.tag = "ChipsInPot";
		
		if( shadow )
			shadow.active = true;
	}
	
	public virtual void Main () {}
}
