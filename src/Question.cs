using UnityEngine;

public class Question : MonoBehaviour {

    public string question;
    public string rightAnswerFeedback;
    public string wrongAnswerFeedback;
    public string wrongAnswerLink;
    public string[] distractors;
    public string[] answer;//the right answer

    /// <summary>
    /// TFAnswer is only meaningful when this is true.
    /// </summary>
    public bool trueFalse; //this is set to true if the question is true/false

    public bool TFAnswer; //this is the answer to the T/F question (if it is one)

    public int points;

}
