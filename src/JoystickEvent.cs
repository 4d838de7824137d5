/*
 * Drives the attached Animator and the joystick's vertical speed from EasyJoystick's static move
 * events, choosing walk or run from how far the stick is pushed on its y axis and from a run flag
 * toggled by a UI button. Start needs a QuestManager with at least one entry in players, since it
 * reads players[0]. Handlers are added in OnEnable and removed in OnDisable and OnDestroy, because
 * static events keep calling any handler still attached.
 */
using UnityEngine;
using UnityEngine.UI;
public class JoystickEvent : MonoBehaviour {
    FootprintSystem footprint;
    QuestManager questM;
    private bool isJumping;
 
	public EasyJoystick easyJoystick;
    private GameObject player;
    /// <summary>
    /// Cleared once the tutorial step is scheduled, so tutorialOk is invoked at most once.
    /// </summary>
    bool tutorial = true;
    /// <summary>
    /// Read only when the stick's y magnitude is at least 0.5.
    /// </summary>
    private bool run;
    public GameObject RunBtn;
	void Start () {
        footprint = FindObjectOfType(typeof(FootprintSystem)) as FootprintSystem;
        questM = FindObjectOfType(typeof(QuestManager)) as QuestManager;
        player = questM.players[0];
        
        RunBtn.GetComponent<Button>().onClick.AddListener(delegate { Run(); });

    }
  

    void OnEnable() {
        EasyJoystick.On_JoystickMove += On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
    }
    void OnDisable() {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }
    void OnDestroy() {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }

    /// <summary>
    /// Only releasing Move_Turn_Joystick1 resets walk, run and walking.
    /// </summary>
    void On_JoystickMoveEnd(MovingJoystick move) {
        if (move.joystickName == "Move_Turn_Joystick1") {
            GetComponent<Animator>().SetBool("run", false);
            GetComponent<Animator>().SetBool("walk", false);
            GetComponent<Animator>().SetFloat("walking", 0);
        }
        
        
    }
    public void Run()
    {
        if(run == true){
            run = false; 
        }else{
            run = true; 
        }
        print("Run " + run);


    }
	void On_JoystickMove(MovingJoystick move) {
        // While alwJump is true, no animation or speed changes are made, but the tutorial check
        // below still runs.
        isJumping = player.GetComponent<PlayerInputControllerC>().alwJump;
        if (!isJumping) { 
            if (move.joystickName == "Move_Turn_Joystick1") { 
                GetComponent<Animator>().SetFloat("walking", move.joystickAxis.y);
      
                // A y of exactly 0 matches neither band. For example, y = 0.3 walks at speed 7,
                // and y = -0.8 with run on runs at speed 10, even for the object named Baby.
                if (Mathf.Abs(move.joystickAxis.y) > 0 && Mathf.Abs(move.joystickAxis.y) < 0.5f) { 
                  
                    easyJoystick.GetComponent<EasyJoystick>().speed.y = 7.0f;
                    GetComponent<Animator>().SetBool("walk", true);
                    GetComponent<Animator>().SetBool("run", false);

                    // Horizontal is set only past a 0.3 dead zone in the walk band, so otherwise
                    // it keeps its last value.
                    if (move.joystickAxis.x > 0.3 || move.joystickAxis.x < -0.3) {
                       
                        GetComponent<Animator>().SetFloat("horizontal", move.joystickAxis.x);
                    }
                }
                else if(Mathf.Abs(move.joystickAxis.y) >= 0.5f) { 
                    if(run == true) { 
                        easyJoystick.GetComponent<EasyJoystick>().speed.y = 10.0f;
                        GetComponent<Animator>().SetBool("run", true);
                        GetComponent<Animator>().SetBool("walk", false);
                    } else if (gameObject.name == "Baby") {
                        GetComponent<Animator>().SetBool("walk", true);
                        GetComponent<Animator>().SetBool("run", false);
                        easyJoystick.GetComponent<EasyJoystick>().speed.y = 2f;
                    }
                    else { 
                        GetComponent<Animator>().SetBool("walk", true);
                        GetComponent<Animator>().SetBool("run", false);
                        easyJoystick.GetComponent<EasyJoystick>().speed.y = 7.0f;
                    }
                   
                    
                }
            }
		}
        if (tutorial == true){
            // At progress 1, tutorialOk runs two seconds later.
            if (questM.GetComponent<Tutorials>().progress == 1){
                 
                questM.GetComponent<Tutorials>().Invoke("tutorialOk", 2f);
                tutorial = false;
            }
        }
   
	}
}
