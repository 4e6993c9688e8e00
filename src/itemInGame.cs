/*
 * Tracks the ship's consumables. Bombs and nukes come from a saved stock plus pickups counted this
 * run, while shields and health come only from the saved stock. Update writes the counts to the UI
 * labels every frame. Each Use method spends one unit, writes the new stock back to PlayerPrefs
 * when the unit came from there, and spawns the matching object or effect. getnuke and getitemB
 * add pickups, and nukeSP spawns a nuke without spending anything.
 */
using UnityEngine;

public class itemInGame : MonoBehaviour {
	private int _getnuke;
	private int _getbomb;
	public GameObject _nuker;
	public GameObject grenade_t;
	public StatusShip _heal;
	public int _healnum;
	public UILabel _bomb;
	public UILabel _hp;
	public UILabel _shield;
	public UILabel _nuke;
	public int _Valbomb;
	public int _Valhp;
	public int _Valshield;
	public int _Valnuke;
	public GameObject EffHp; 
	public GameObject EffShield;
	// Use this for initialization
	void Start () {
		_getnuke = 0 ;
		// Saved stocks are read once here, so later writes to these keys from other code do not
		// show until the next Start.
		_Valnuke = PlayerPrefs.GetInt("valueNuke" );
		_Valbomb = PlayerPrefs.GetInt("valuesmallbomb" );
		_Valshield = PlayerPrefs.GetInt("valueShield" );
		_Valhp = PlayerPrefs.GetInt("valuesmallHealth" );
		// StatusShip has to be on this same object, because UseHp sends Maxhealth to it.
		_heal = GetComponent<StatusShip>();
	}
	
	// Update is called once per frame
	void Update () {
		// A label shows the pickup count plus the saved stock, so 2 pickups and 3 saved display as
		// x5.
		_nuke.text = "x" + ( _getnuke + _Valnuke).ToString();
			_bomb.text = "x" + ( _getbomb + _Valbomb).ToString();
		_shield.text = "x"+ ( _Valshield).ToString();
		_hp.text = "x" + (_Valhp).ToString();
	}
	void  UseBomb(){
	
		// Pickups are spent before the saved stock. With 1 pickup and 3 saved, the first use
		// leaves 0 and 3, and the second leaves 0 and 2.
		if(_getbomb>0){
		_getbomb = _getbomb - 1;
		
		Instantiate(grenade_t,transform.position,transform.rotation);
		
		}else if(_Valbomb >0){
			_Valbomb = _Valbomb -1;
			PlayerPrefs.SetInt("valuesmallbomb" , _Valbomb );
			Instantiate(grenade_t,transform.position,transform.rotation);
			}
		
		}
	void  UseNuke(){
	
		// Nukes follow the same order: pickups from this run first, then the saved stock, which is
		// written back to valueNuke.
		if(_getnuke>0){
		_getnuke = _getnuke - 1;
		
		Instantiate(_nuker,transform.position,transform.rotation);
			
		}else if(_Valnuke >0){
			_Valnuke = _Valnuke -1;
			PlayerPrefs.SetInt("valueNuke" , _Valnuke );
			Instantiate(_nuker,transform.position,transform.rotation);
			}
		}
	public  void  nukeSP (){
		Instantiate(_nuker,transform.position,transform.rotation);
		}
	void  UseHp(){
		
	if(_Valhp >0){
			
			// Sends Maxhealth with 99 to the StatusShip on this object.
			_heal.SendMessage("Maxhealth",99);
			 _Valhp = _Valhp -1;
			PlayerPrefs.SetInt("valuesmallHealth" , _Valhp );
			
			// The effect spawns 5 units above and 2 units back in z from this object.
			Instantiate(EffHp,new Vector3  (transform.position.x , transform.position.y +5,transform.position.z - 2),transform.rotation);
			
						}
				
		}
	void  UseShield(){
		
		if(_Valshield >0){
			
			_Valshield = _Valshield-1;
			PlayerPrefs.SetInt("valueShield" , _Valshield );
			
			// The shield is applied by messaging the player-tagged object, not this one.
			GameObject.FindWithTag("player").SendMessage("ActionArmor",1);
			
			Instantiate(EffShield,new Vector3  (transform.position.x , transform.position.y +5,transform.position.z - 2),transform.rotation);
			
						}
		
		}
	void getnuke(int item){
		_getnuke += item;
		}
	void  getitemB (int itemB){
		_getbomb += itemB;
		}
		
		
				}
