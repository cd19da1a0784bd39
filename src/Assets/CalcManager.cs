using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps a running feet-and-inches calculation with every value held as whole inches; the two text
/// fields show the entry or result split into feet and inches.
/// </summary>
public class CalcManager : MonoBehaviour
{

    public Text displayFeet;
    public Text displayInches;

    public Button equals;
    public Button ftHighlight;
    public Button inHighlight;
    public Button minusHighlight;
    public Button plusHighlight;

    public Color highlight;
    
    private bool clearDisplay;
    private bool skippedEquals;
    private bool subtract = true;
    private bool ft = true;
    private bool clearOperatorHighlights = true;

    private string operatorSwitch;

    /// <summary>
    /// Zero doubles as "no first operand held"; AddDigitsToScreen and Operation test it that way.
    /// </summary>
    private int firstOperand;
    private int secondOperand;
    private int totalInches;
    private int answerFeet;
    private int answerInches;

    // Start is called before the first frame update
    void Start()
    {
        // Entry starts in the feet field, and equals stays off until a first operand is stored.
        FootInchToggle(true);
        equals.interactable = false;
        operatorSwitch = "off";
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void AddDigitsToScreen(string tappedButton)
    {
        // Typing a digit re-enables both operator buttons, which choosing an operator disabled.
        minusHighlight.interactable = true;
        plusHighlight.interactable = true;

        // After an operator or a result, the first digit starts a fresh entry rather than
        // appending.
        if (clearDisplay == true)
        {
            displayFeet.text = string.Empty;
            displayInches.text = string.Empty;
            clearDisplay = false;
        }
        
        if(ft == true)
        {
            displayFeet.text = displayFeet.text + tappedButton;
        }
        else
        {
            displayInches.text = displayInches.text + tappedButton;
        }

        // Equals only becomes usable once a first operand exists to combine with.
        if(firstOperand != 0)
        {
            equals.interactable = true;
        }
    }

    public void MinusButton()
    {
        if(displayFeet.text == string.Empty && displayInches.text == string.Empty)
        {
            return;
        }
        // The disabled button marks the chosen operator; the other stays enabled so the user can
        // switch.
        minusHighlight.interactable = false;
        plusHighlight.interactable = true;
        operatorSwitch = "minus";
        Operation(true);
    }

    public void PlusButton()
    {
        if (displayFeet.text == string.Empty && displayInches.text == string.Empty)
        {
            return;
        }
        plusHighlight.interactable = false;
        minusHighlight.interactable = true;
        operatorSwitch = "plus";
        Operation(false);
    }

    //This function takes the information from the tapped operator and calculates the first (or second)
    //operands, then passes the information to other functions
    public void Operation(bool tappedOperator)
    {
        if (displayFeet.text == string.Empty && displayInches.text == string.Empty)
        {
            return;
        }

        //Until a second operand is typed, another operator only switches the operation
        if (firstOperand != 0 && clearDisplay == false)
        {
            // Makes Equals keep its answer as the first operand so the chain carries on.
            skippedEquals = true;
            Equals();
            // Set after Equals so the pending operation uses the old operator and the new one
            // applies next.
            subtract = tappedOperator;
        }
        else
        {
            //This covers the immediate assesment of, say, 15 + 1' + just because the feet box is empty, doesn't
            //mean that's truly the case, it means it's 0 feet and user didn't change it, or deleted
            //something
            if (displayFeet.text == string.Empty)
            {
                // int.Parse throws on an empty string, so a blank field counts as zero.
                displayFeet.text = "0";
            }
            if (displayInches.text == string.Empty)
            {
                displayInches.text = "0";
            }
            // For example, 5 ft 3 in gives 5 * 12 + 3 = 63 inches.
            firstOperand = ConvertToInches(int.Parse(displayFeet.text)) + int.Parse(displayInches.text);
            clearDisplay = true;
            subtract = tappedOperator;
            FootInchToggle(true);
        }
    }

    //This function takes all the operands (and switches around any of the signs, as necessary) 
    //and performs the operations
    public void Equals()
    {
        if (displayFeet.text == string.Empty && displayInches.text == string.Empty)
        {
            return;
        }

        if (displayFeet.text == string.Empty)
        {
            displayFeet.text = "0";
        }
        if (displayInches.text == string.Empty)
        {
            displayInches.text = "0";
        }
        secondOperand = ConvertToInches(int.Parse(displayFeet.text)) + int.Parse(displayInches.text);
        if (subtract == true)
        {
            // The result is never negative: 2'0" minus 3'6" shows 1'6".
            totalInches = Mathf.Abs(firstOperand - secondOperand);
        }
        else
        {//Addition is being performed
            totalInches = firstOperand + secondOperand;
        }

        //These three lines take the totalInches and splits them up and displays
        //them in feet and inch amounts.
        ConvertToFeet();
        displayFeet.text = answerFeet.ToString();
        displayInches.text = answerInches.ToString();

        //This tells the next digit tapped to start the display over from scratch
        clearDisplay = true;

        minusHighlight.interactable = true;
        plusHighlight.interactable = true;

        //This function should revert back to the footInch highlighter toggle
        FootInchToggle(true);

        //This stops the possibility of spamming the equals button, it keeps the first answer from being
        //reused over and over
        equals.interactable = false;

        //An operator standing in for equals carries the answer on as the first operand; after equals
        //itself, the next operator takes the answer shown as a new first operand
        firstOperand = skippedEquals ? totalInches : 0;
        skippedEquals = false;
    }

    //This function takes a value and convertes it to inches
    public int ConvertToInches(int toInches)
    {
        return toInches * 12;
    }

    //Takes the totalInches sum and takes out the feet from the remaining sum
    //to give us an answer expressed in both feet and inches
    public void ConvertToFeet()
    {
        // For example, 63 inches gives remainder 3 and (63 - 3) / 12 = 5, so 5 ft 3 in.
        int remainder = totalInches % 12;
        int feetSubTotal = totalInches - remainder;
        answerFeet = feetSubTotal / 12;
        answerInches = remainder;
    }

    //This function takes whatever is the display and changes it from feet to inches 
    //or the other way around.
    public void Convert()
    {
        if (displayFeet.text == string.Empty && displayInches.text == string.Empty)
        {
            return;
        }
        else if (displayFeet.text == string.Empty)
        {//If the feet text box is empty, we're converting inches to ft
            // An inches-only entry is split up: 30 inches shows 2 ft 6 in.
            totalInches = int.Parse(displayInches.text);
            ConvertToFeet();
            displayFeet.text = answerFeet.ToString();
            displayInches.text = answerInches.ToString();
        }
        else
        {//If the inch text box is empty, we're converting from ft to in
            if (displayInches.text == string.Empty)
            {//I think this fixes the problem of the inch text box remaining empty
                displayInches.text = "0";
            }
            // 2 ft 6 in becomes 30 inches, and the emptied feet field makes the next Convert split
            // it back.
            answerInches = ConvertToInches(int.Parse(displayFeet.text)) + int.Parse(displayInches.text);
            displayInches.text = answerInches.ToString();
            displayFeet.text = string.Empty;

        }
    }

    //This function clears the screen and whatever information
    //may or may not be in the display
    public void Clear()
    {
        displayFeet.text = string.Empty;
        displayInches.text = string.Empty;
        // The display is already blank, so the next digit must not wipe it again.
        clearDisplay = false;
        minusHighlight.interactable = true;
        plusHighlight.interactable = true;
        FootInchToggle(true);
        equals.interactable = false;
        firstOperand = 0;
        secondOperand = 0;
        answerFeet = 0;
        answerInches = 0;
    }

    //This function allows the user to delete constituent digits
    //from the display
    public void Delete()
    {
        Debug.Log("I'm in Delete!");
        // Only the active field is trimmed, and an empty one is left alone because Substring with
        // a length of -1 would throw.
        if (ft == true && !(displayFeet.text == string.Empty))
        {//Trying out substring
            string str = displayFeet.text;
            str = str.Substring(0, str.Length - 1);
            displayFeet.text = str;
        }
        else if (ft == false && !(displayInches.text == string.Empty))
        {
            string str = displayInches.text;
            str = str.Substring(0, str.Length - 1);
            displayInches.text = str;
        }
    }

    //This function toggles between the feet display and inch
    //display
    public void FootInchToggle(bool tappedMeasurement)
    {
        // The active unit's button gets the highlight colour and the other goes white. Both the
        // normal and the highlighted colours are set so hovering doesn't change the look.
        ft = tappedMeasurement;
        if (ft == true)
        {
            ColorBlock ftColors = ftHighlight.colors;
            ftColors.normalColor = highlight;
            ftColors.highlightedColor = highlight;
            ftHighlight.colors = ftColors;

            ColorBlock inColors = inHighlight.colors;
            inColors.normalColor = Color.white;
            inColors.highlightedColor = Color.white;
            inHighlight.colors = inColors;
        }
        else
        {
            ColorBlock inColors = inHighlight.colors;
            inColors.normalColor = highlight;
            inColors.highlightedColor = highlight;
            inHighlight.colors = inColors;

            ColorBlock ftColors = ftHighlight.colors;
            ftColors.normalColor = Color.white;
            ftColors.highlightedColor = Color.white;
            ftHighlight.colors = ftColors;
        }

    }
}
