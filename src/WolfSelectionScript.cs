using UnityEngine;
using System.Collections;

/// <summary>
/// Clicking another wolf sends the current one out (2 s), onto its respawn point, then back to its
/// slot (2 s), while the chosen one walks to camViewPos (4 s). wolfInFront and isLocomotive block
/// new picks until both tweens finish.
/// </summary>
public class WolfSelectionScript : MonoBehaviour {

	public GameObject camViewPos;
	public GameObject camPos;
	public GameObject[] RespawnPositions;
	public GameObject[] WolfPositions;
	public bool initialized = false;
	
	private GameObject[] Wolves;
	private int currWolf;
	private int prevWolf;
	
	public static WolfSelectionScript instance;
	
	private GameObject wolfObject;
	private Hashtable iTweenArgs;
	private bool wolfInFront;
	private bool isLocomotive = false;
	private CanvasGroup unlockCG;
	private CanvasGroup lockCG;
	public bool backToMainMenu;
	private GameObject smokeEffect;

	void Awake(){
		if(instance==null){
			instance=this;
		}

		Wolves = new GameObject[3];
	}

	// Use this for initialization
	void Start () {
		backToMainMenu = false;

		smokeEffect = (GameObject) Resources.Load ("Effects/WolfSelectionSmokeEffect");
		Wolves[0] = GameObject.Find("Wolf_1");
		Wolves[1] = GameObject.Find("Wolf_2");
		Wolves[2] = GameObject.Find("Wolf_3");

	}

	/// <summary>
	/// Needs Start to have found the wolves and UserPrefs.playerID to be 0, 1 or 2.
	/// </summary>
	public void Init()
	{
		// put every wolf on its start position, then bring the selected wolf in front of the camera
		Wolves[0].transform.position = WolfPositions[0].transform.position;
		Wolves[1].transform.position = WolfPositions[1].transform.position;
		Wolves[2].transform.position = WolfPositions[2].transform.position;

		Wolves[UserPrefs.playerID].transform.position = camViewPos.transform.position;
		currWolf = UserPrefs.playerID;
		prevWolf = 0;
		wolfInFront = true;
	}
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	
			RaycastHit hit;		
			if (Physics.Raycast(ray, out hit)) {				
				GameObject g = hit.collider.gameObject;
				if(g.CompareTag("Player")){ //checks if object hit is player
					if(wolfInFront){ // checks if player is already in focus
						
						if(g.name.Equals(Wolves[currWolf].name)){ // check if player hit is same as player in focus, if is, ignore
							//do nothing
						}else
						{
							if (isLocomotive){
								//do nothing
							}else{
								wolfObject = g;
								wolfInFront = false; // set this to false to ignore further selections until the wolf arrives in front
								// prevWolf must be set before MoveOutOfFocus, which moves
								// Wolves[prevWolf]; currWolf changes only afterwards.
								prevWolf = currWolf; // store previous wolfobject thats currently infocus into prevWolf and replace with new wolfobject
								MoveOutOfFocus();
								
								// Any other name leaves currWolf at the previous wolf's index.
								switch(wolfObject.name){
								case "Wolf_1":
									currWolf=0;
									break;
								case "Wolf_2":
									currWolf=1;
									break;
								case "Wolf_3":
									currWolf=2;
									break;
								}
								UserPrefs.playerID=currWolf;
								UserPrefs.Save();
								
								GameObject PlayerSelectionMenu = (GameObject) GameObject.FindWithTag("PlayerSelectionMenu");
								if((GameObject) PlayerSelectionMenu != null){
									PlayerSelectionMenu.GetComponent<PlayerSelectionListener>().SetStats(currWolf);
								}
								
								
								iTweenArgs = new Hashtable();
								iTweenArgs.Add("time", 4);
								iTweenArgs.Add("position", camViewPos.transform.position);
								// iTween calls the oncomplete method by name on this GameObject,
								// so renaming InFront, MoveToOriginalPosition or NotLocomotive
								// breaks the chain.
								iTweenArgs.Add("oncompletetarget", this.gameObject);
								iTweenArgs.Add("oncomplete", "InFront");//once completes animation, mark the wolf as in front
								
								iTween.MoveTo(wolfObject, iTweenArgs);
								Animator wolfObjectAnimator = wolfObject.GetComponent<Animator>();
								wolfObjectAnimator.SetBool("IsIdle", false);
								wolfObjectAnimator.SetBool("IsLocomotion", true);
								
								if(currWolf==0){
									wolfObjectAnimator.SetFloat("Speed", 1f);
								}
								
								// Invoke also looks the method up by name.
								Invoke("stopPlayer", 1.5f); //invoked because isLocomotion is still on, have to turn it off to show that player is standing still
							}
						}
					}
				}
			}
		}
	}
	void stopPlayer(){
		// Every delayed callback checks this flag so tweens and Invokes still pending after
		// leaving the screen do nothing.
		if (backToMainMenu)
						return;
		// Acts on the most recently clicked wolf.
		Animator wolfObjectAnimator = wolfObject.GetComponent<Animator>();
		wolfObjectAnimator.SetBool("IsIdle", true);
		wolfObjectAnimator.SetBool("IsLocomotion", false);
	}
	
	void stopPrevPlayer(){
		if (backToMainMenu)
			return;
		Animator wolfObjectAnimator = Wolves[prevWolf].GetComponent<Animator>();
		wolfObjectAnimator.SetBool("IsIdle", true);
		wolfObjectAnimator.SetBool("IsLocomotion", false);
	}
	
	void MoveOutOfFocus(){
		if (backToMainMenu)
			return;
		Animator wolfObjectAnimator = Wolves[prevWolf].GetComponent<Animator>();
		wolfObjectAnimator.SetBool("IsIdle", false);
		wolfObjectAnimator.SetBool("IsLocomotion", true);
		
		if(prevWolf==0){
			wolfObjectAnimator.SetFloat("Speed", 1f);
		}
		
		iTweenArgs = new Hashtable();
		Vector3 wolfBackPos = Wolves[prevWolf].transform.position;
		// Keeps x and y and walks the wolf to 5 units short of the camera on z.
		wolfBackPos.z = camPos.transform.position.z - 5;
		iTweenArgs.Add("time", 2);
		iTweenArgs.Add("position", wolfBackPos);
		iTweenArgs.Add("oncomplete", "MoveToOriginalPosition");
		iTweenArgs.Add("oncompletetarget", this.gameObject);
		iTween.MoveTo(Wolves[prevWolf], iTweenArgs);
		// Stays true until NotLocomotive runs after the return tween, about 4 s later.
		isLocomotive = true;
	}
	
	void MoveToOriginalPosition(){
		if (backToMainMenu)
						return;
		Wolves[prevWolf].transform.position = RespawnPositions[prevWolf].transform.position;   //place the wolf at its respawn location
		
		if(prevWolf==0){
			Invoke("showSmoke", 0.25f);
		}else if(prevWolf==1){
			Invoke("showSmoke", 0.15f);
		}else{
			Invoke("showSmoke", 0.2f);
		}
		
		iTweenArgs = new Hashtable();
		iTweenArgs.Add("time", 2);
		iTweenArgs.Add("position", WolfPositions[prevWolf].transform.position);
		iTweenArgs.Add("oncompletetarget", this.gameObject);
		iTweenArgs.Add("oncomplete", "NotLocomotive");
		iTween.MoveTo(Wolves[prevWolf], iTweenArgs);
		Invoke("stopPrevPlayer", 1.5f); //invoke because isLocomotion is still on for prevWolf, have to turn it off to show that player is standing still
	}
	
	void showSmoke(){
		if (backToMainMenu)
						return;
		// Spawned where the wolf is at that moment, slightly along its path from the respawn
		// point.
		Instantiate(smokeEffect, Wolves[prevWolf].transform.position, smokeEffect.transform.rotation);
	}

	void NotLocomotive(){
		if (backToMainMenu)
			return;
		isLocomotive = false;
	}
	
	void InFront(){
		if (backToMainMenu)
						return;
		wolfInFront = true;
	}
}
