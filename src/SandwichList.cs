/*
 * Picks one of 27 sandwich recipes on wake and publishes it every frame once the unlock flag from
 * SimpleUDTHandler is set. Each recipe is four item names, two slices first and then two fillings.
 * They are stored in Item1 to Item4, copied into ColName1 to ColName4 of the Verfier component on
 * Verifier, and described in the SandwichStatus text. The recipe never changes after Awake, so
 * every unlocked frame rewrites the same strings. White bread appears in 14 recipes, brown in 9
 * and pizza in 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class SandwichList : MonoBehaviour {

    public string Item1;
    public string Item2;
    public string Item3;
    public string Item4;

    public GameObject Verifier;
    public bool AugLock;


    public int SandwichReceipe = 1;

	void Awake () {
        // Integer Random.Range leaves out its upper bound, so the result runs from 1 to 27,
        // exactly the case labels below, each drawn with chance 1/27.
        SandwichReceipe = Random.Range(1, 28);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Until this flag is set, Item1 to Item4 keep their initial values and neither Verifier
        // nor the status text is written.
        AugLock = GameObject.Find("UserDefinedTargetBuilder").GetComponent<SimpleUDTHandler>().Unlocker;
        if (AugLock)
        {
            // Each case needs Verifier to be assigned and to carry a Verfier component, and an
            // object named SandwichStatus that holds a Text; every case reads both.
            switch (SandwichReceipe)
            {
                // Same four names and text as case 6, so ham and cheese on white comes up with
                // chance 2/27 rather than 1/27.
                case 1:
                    //ClahamCheese;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Ham";
                    Item4 = "Cheese";
                    // The four names go across one by one, and each GetComponent call looks the
                    // component up again.
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    // The name lookup for SandwichStatus runs again on every unlocked frame.
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Ham + Cheese + 2 White slices";
                    break;
                // The status text lists Cheese before Pickle while Item3 holds Pickle, so the text
                // order doesn't follow the order of Item3 and Item4.
                case 2:
                    //CheesePickle;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Pickle";
                    Item4 = "Cheese";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Cheese + Pickle + 2 White slices";
                    break;
                // Pizza recipes use the pair Pizza and Pizza2 for their two slices; here too the
                // text names the fillings in the opposite order to Item3 and Item4.
                case 3:
                    //PizzaPizzaChickenBacon
                    Item1 = "Pizza";
                    Item2 = "Pizza2";
                    Item3 = "Bacon";
                    Item4 = "Chicken";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Chicken + Bacon + 2 Pizza slices";
                    break;
                // Brown bread recipes use Bbread1 and Bbread2, so only the first two names tell
                // brown from white.
                case 4:
                    //BblackBreadFruits;
                    Item1 = "Bbread1";
                    Item2 = "Bbread2";
                    Item3 = "Apple";
                    Item4 = "Banana";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Apple + Banana + 2 brown bread slices";
                    break;
                // Same fillings as cases 1 and 6; only Item1 and Item2 switch to the brown pair.
                case 5:
                    //BBreadHamCheese;
                    Item1 = "Bbread1";
                    Item2 = "Bbread2";
                    Item3 = "Ham";
                    Item4 = "Cheese";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Ham + Cheese + 2 brown bread slices";
                    break;
                // An exact repeat of case 1, names and text alike.
                case 6:
                    //ClahamCheese2;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Ham";
                    Item4 = "Cheese";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Ham + Cheese + 2 White slices";
                    break;
                // Butter sits in Item4 here, as it does in cases 11 and 12.
                case 7:
                    //BreadButterBanana;
                    Item1 = "Bbread1";
                    Item2 = "Bbread2";
                    Item3 = "Banana";
                    Item4 = "Butter";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Banana + Butter + 2 brown bread slices";
                    break;
                // Bacon and sausage on white; the text follows the Item3 then Item4 order.
                case 8:
                    //BreadBaconSausage;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Bacon";
                    Item4 = "Sausage";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Bacon + Sausage + 2 White bread slices";
                    break;
                // Cheese and tomato on white; case 23 is the same filling on brown bread.
                case 9:
                    //BreadCheeseTomato;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Cheese";
                    Item4 = "Tomato";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Cheese + Tomato + 2 white bread slices";
                    break;
                // Ham with lettuce; case 25 pairs ham with cucumber on the same bread.
                case 10:
                    //BreadHamLettuce;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Ham";
                    Item4 = "Lettuce";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Ham + Lettuce + 2 white bread slices";
                    break;
                // Jam and butter on white; case 12 repeats these fillings on brown.
                case 11:
                    //BreadJamButter;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Jam";
                    Item4 = "Butter";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Jam + Butter + 2 white bread slices";
                    break;
                // The status text here ends with a space, unlike the other cases.
                case 12:
                    //BblackBreadJamButter;
                    Item1 = "Bbread1";
                    Item2 = "Bbread2";
                    Item3 = "Jam";
                    Item4 = "Butter";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Jam + Butter + 2 brown bread slices ";
                    break;
                // Chicken on white bread; chicken otherwise appears only on pizza, in cases 3, 20
                // and 22.
                case 13:
                    //BreadChickenLettuce;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Chicken";
                    Item4 = "Lettuce";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Chicken + Lettuce + 2 white bread slices";
                    break;
                // Sausage and tomato on brown bread; sausage appears in six recipes in all.
                case 14:
                    //BlackBreadSausageTomato;
                    Item1 = "Bbread1";
                    Item2 = "Bbread2";
                    Item3 = "Sausage";
                    Item4 = "Tomato";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Sausage + Tomato + 2 brown bread slices";
                    break;
                // Apple with jam on brown bread; Apple occurs only here and in case 4, both times
                // on brown.
                case 15:
                    //BblackBreadFruits2;
                    Item1 = "Bbread1";
                    Item2 = "Bbread2";
                    Item3 = "Apple";
                    Item4 = "Jam";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Apple + Jam + 2 brown bread slices";
                    break;
                // Cucumber is always Item4: here, in case 17 and in case 25.
                case 16:
                    //BreadCheeseCucumber;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Cheese";
                    Item4 = "Cucumber";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Cheese + Cucumber + 2 white bread slices";
                    break;
                // The only recipe with neither meat nor cheese: lettuce and cucumber on white.
                case 17:
                    //BreadLettuceCucumber;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Lettuce";
                    Item4 = "Cucumber";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Lettuce + Cucumber + 2 white bread slices";
                    break;
                // Item3 is Lettuce while the text names Bacon first.
                case 18:
                    //BreadLettuceBacon;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Lettuce";
                    Item4 = "Bacon";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Bacon + Lettuce + 2 white bread slices";
                    break;
                // Same fillings and text order as case 18, on brown bread.
                case 19:
                    //BblackBreadLettuceBacon;
                    Item1 = "Bbread1";
                    Item2 = "Bbread2";
                    Item3 = "Lettuce";
                    Item4 = "Bacon";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Bacon + Lettuce + 2 brown bread slices";
                    break;
                // Sausage and chicken on pizza, with the text following the item order.
                case 20:
                    //PizzaPizzaSausageChicken;
                    Item1 = "Pizza";
                    Item2 = "Pizza2";
                    Item3 = "Sausage";
                    Item4 = "Chicken";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Sausage + Chicken + 2 Pizza slices";
                    break;
                // Cheese and sausage on pizza; case 27 has the same fillings on white.
                case 21:
                    //PizzaPizzaCheeseSausage;
                    Item1 = "Pizza";
                    Item2 = "Pizza2";
                    Item3 = "Cheese";
                    Item4 = "Sausage";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Cheese + Sausage + 2 Pizza slices";
                    break;
                // Cheese and chicken on pizza, the last of the four pizza recipes.
                case 22:
                    //PizzaPizzaCheeseChicken;
                    Item1 = "Pizza";
                    Item2 = "Pizza2";
                    Item3 = "Cheese";
                    Item4 = "Chicken";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Cheese + Chicken + 2 Pizza slices";
                    break;
                // The brown bread version of case 9, with the fillings in the same order.
                case 23:
                    //BBreadCheeseTomato;
                    Item1 = "Bbread1";
                    Item2 = "Bbread2";
                    Item3 = "Cheese";
                    Item4 = "Tomato";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Cheese + Tomato + 2 brown bread slices";
                    break;
                // Bacon and cheese on white; case 1 puts ham with cheese on the same bread.
                case 24:
                    //BreadBaconCheese;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Bacon";
                    Item4 = "Cheese";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Bacon + Cheese + 2 white bread slices";
                    break;
                // Ham and cucumber on white.
                case 25:
                    //BreadHamCucumber;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Ham";
                    Item4 = "Cucumber";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Ham + Cucumber + 2 white bread slices";
                    break;
                // The brown bread version of case 2, except that Item3 is Cheese and Item4 is
                // Pickle here, matching the text order.
                case 26:
                    //BBreadCheesePickle;
                    Item1 = "Bbread1";
                    Item2 = "Bbread2";
                    Item3 = "Cheese";
                    Item4 = "Pickle";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Cheese + Pickle + 2 brown bread slices";
                    break;
                // The highest value Awake can draw: cheese and sausage on white.
                case 27:
                    //BreadCheeseSausage;
                    Item1 = "bread1";
                    Item2 = "bread2";
                    Item3 = "Cheese";
                    Item4 = "Sausage";
                    Verifier.GetComponent<Verfier>().ColName1 = Item1;
                    Verifier.GetComponent<Verfier>().ColName2 = Item2;
                    Verifier.GetComponent<Verfier>().ColName3 = Item3;
                    Verifier.GetComponent<Verfier>().ColName4 = Item4;
                    GameObject.Find("SandwichStatus").GetComponent<Text>().text = "Cheese + Sausage + 2 white bread slices";
                    break;

            }
        }
	}
}
