/*
 * Runs a timed memory game over the objects tagged Card: card index i shows the deck character at
 * i, and turning over four cards whose characters share the same CharToPlayingCard x value clears
 * them. Start shuffles the deck string and schedules DealCards, which moves each card forward and
 * then starts a ten-minute countdown. Update picks cards by mouse ray, and after the fourth pick
 * an Invoke two seconds later runs HideCards on a match or ResetCards otherwise. Thirteen cleared
 * groups call goToMainMenu; an expired clock calls tooBad.
 */
using UnityEngine;

[System.Serializable]
public class FoursCardDistributor : MonoBehaviour {
    public GameObject cardProxy;
    public Vector3 offset;
    /// <summary>
    /// Holds each of the 52 letters A-Z and a-z once; shuffleAllCards reorders it, and its index i
    /// pairs with allCards[i].
    /// </summary>
    public string deck;
    public int whichCard;
    /// <summary>
    /// Indexes into allCards and deck of the current picks, filled in order; -1 means empty.
    /// </summary>
    public int selectedCard1;
    public int selectedCard2;
    public int selectedCard3;
    public int selectedCard4;
    public GameObject[] allCards;
    public string currentCard;
    public int countDownTime;
    public GUIText countDown;
    public GameObject pickACard;
    public GameObject nicelyDone;
    public GameObject soClose;
    public GameObject returnToMainMenu;
    public bool done;
    public bool ready;
    /// <summary>
    /// Counts cleared groups of four; 13 of them win.
    /// </summary>
    public int pairs;
    /// <summary>
    /// Clock value, in rounded Time.time / Time.timeScale seconds, at which the countdown reaches
    /// zero.
    /// </summary>
    public int startTime;
    public ChipStack stack;
    /// <summary>
    /// While paused, holds the clock minus startTime, a negative count of seconds left.
    /// </summary>
    public float deltaTime;
    public bool paused;
    public FoursCardDistributor() {
        deck = "AzByCxDwEvFuGtHsIrJqKpLoMnNmOlPkQjRiShTgUfVeWdXcYbZa";
        selectedCard1 = -1;
        selectedCard2 = -1;
        selectedCard3 = -1;
        selectedCard4 = -1;
        countDownTime = 59;
    }
    public virtual void Start() {
        done = false;
        pairs = 0;
        ready = false;
        // Shuffling before dealing fixes the letter behind each card index for the whole game.
        shuffleAllCards();
        allCards = GameObject.FindGameObjectsWithTag("Card");
        // Deals one card every 0.2 s after a one-second wait, so 52 cards take about 11 s.
        this.InvokeRepeating("DealCards", 1, 0.2F);
        selectedCard4 = -1;
        selectedCard3 = -1;
        selectedCard2 = -1;
        selectedCard1 = -1;
        nicelyDone.SetActiveRecursively(false);
        soClose.SetActiveRecursively(false);
    }
    /// <summary>
    /// Minutes are padded to two digits only below 10; 600 becomes "10:00", and 3725 would give
    /// "62:05".
    /// </summary>
    public virtual string formattedTime(int totalSeconds) {
        string str = null;
        // For 125, that gives 2 and 5, shown as "02:05".
        int minutes = (totalSeconds / 60);
        int seconds = (totalSeconds - (minutes * 60));
        if (seconds < 10) str = (((minutes < 10 ? "0" : "") + minutes) + ":0" + seconds);
        else str = (((minutes < 10 ? "0" : "") + minutes) + ":" + seconds);
        return str;
    }
    public virtual void DealCards() {
        // allCards needs at least as many entries as deck has letters, since whichCard runs up to
        // deck.Length - 1.
        GameObject card = allCards[whichCard];
        PlayingCard myPlayingCard = ((PlayingCard)(card.GetComponent("PlayingCard")));
        myPlayingCard.moveForward();
        whichCard++;
        if (whichCard >= deck.Length) {
            whichCard = 0;
            ready = true;
            // Sets the finish 600 s ahead, so Update first shows "10:00"; countDownTime is reset
            // to a positive value so Update keeps recomputing it.
            startTime = (600 + (int)Mathf.Round((Time.time / Time.timeScale)));
            countDownTime = 59;
            // Stops the repeating deal once the last card has moved.
            this.CancelInvoke();
        }
    }
    /// <summary>
    /// Runs two seconds after a matching fourth pick; the four cards move back and the picks clear
    /// so clicks are taken again.
    /// </summary>
    public virtual void HideCards() {
        GameObject thisCard = allCards[selectedCard1];
        PlayingCard myPlayingCard = ((PlayingCard)(thisCard.GetComponent("PlayingCard")));
        myPlayingCard.moveBack();
        thisCard = allCards[selectedCard2];
        myPlayingCard = ((PlayingCard)(thisCard.GetComponent("PlayingCard")));
        myPlayingCard.moveBack();
        thisCard = allCards[selectedCard3];
        myPlayingCard = ((PlayingCard)(thisCard.GetComponent("PlayingCard")));
        myPlayingCard.moveBack();
        thisCard = allCards[selectedCard4];
        myPlayingCard = ((PlayingCard)(thisCard.GetComponent("PlayingCard")));
        myPlayingCard.moveBack();
        pairs++;
        selectedCard1 = -1;
        selectedCard2 = -1;
        selectedCard3 = -1;
        selectedCard4 = -1;
        // The 13th cleared group, one per x value 2 through 14, ends the game.
        if (pairs > 12)
            goToMainMenu();
    }
    /// <summary>
    /// Runs two seconds after a failed fourth pick; each selected card gets the fixed value "91"
    /// passed to setValueOfPlayingCard, and the picks clear.
    /// </summary>
    public virtual void ResetCards() {
        GameObject thisCard = allCards[selectedCard1];
        PlayingCard myPlayingCard = ((PlayingCard)(thisCard.GetComponent("PlayingCard")));
        myPlayingCard.setValueOfPlayingCard("91");
        thisCard = allCards[selectedCard2];
        myPlayingCard = ((PlayingCard)(thisCard.GetComponent("PlayingCard")));
        myPlayingCard.setValueOfPlayingCard("91");
        thisCard = allCards[selectedCard3];
        myPlayingCard = ((PlayingCard)(thisCard.GetComponent("PlayingCard")));
        myPlayingCard.setValueOfPlayingCard("91");
        thisCard = allCards[selectedCard4];
        myPlayingCard = ((PlayingCard)(thisCard.GetComponent("PlayingCard")));
        myPlayingCard.setValueOfPlayingCard("91");
        selectedCard1 = -1;
        selectedCard2 = -1;
        selectedCard3 = -1;
        selectedCard4 = -1;
    }
    /// <summary>
    /// Ends a won game without loading a level: shows nicelyDone, plays the AudioSource on a
    /// GameObject named Winner if both exist, hides pickACard, and adds 2000 to the Bank
    /// preference, which reads 0 when unset.
    /// </summary>
    public virtual void goToMainMenu() {
        nicelyDone.SetActiveRecursively(true);
        GameObject thisObj = GameObject.Find("Winner");
        AudioSource myASource;
        if (thisObj) {
            myASource = ((AudioSource)(thisObj.GetComponent("AudioSource")));
            if (myASource)
                myASource.Play();
        }
        pickACard.SetActiveRecursively(false);
        stack.letItRain2k();
        int currentBank = PlayerPrefs.GetInt("Bank");
        currentBank = (currentBank + 2000);
        PlayerPrefs.SetInt("Bank", currentBank);
        countDown.text = "--:--";
        done = true;
    }
    /// <summary>
    /// Ends a lost game: shows soClose, hides pickACard and freezes the clock text.
    /// </summary>
    public virtual void tooBad() {
        soClose.SetActiveRecursively(true);
        pickACard.SetActiveRecursively(false);
        countDown.text = "--:--";
        done = true;
    }
    /// <summary>
    /// Pausing stores clock minus startTime and resuming rebuilds startTime from it: with startTime
    /// 700, pausing at 400 stores -300, and resuming at 450 gives startTime 750, keeping 300 s
    /// left.
    /// </summary>
    public virtual void togglePause() {
        if (!paused) {
            paused = true;
            deltaTime = (Mathf.Round((Time.time / Time.timeScale)) - startTime);
        }
        else {
            startTime = ((int)(Mathf.Round((Time.time / Time.timeScale)) - deltaTime));
            paused = false;
        }
    }
    public virtual void Update() {
        // Nothing, clicks included, is handled until dealing finishes or while paused.
        if (!ready) return;
        if (paused) return;
        if (countDownTime > 0) {
            if (!done) {
                // Seconds left are startTime minus the rounded clock, recomputed each frame rather
                // than counted down.
                countDownTime = (startTime - (int)Mathf.Round((Time.time / Time.timeScale)));
                countDown.text = formattedTime(countDownTime);
            }
        }
        else {
            // Once the clock reaches 0 the game is lost unless already over, and clicks stop being
            // taken.
            if (!done) tooBad();
            return;
        }
        GameObject thisCard = null;
        PlayingCard myPlayingCard = null;
        if (Input.GetButtonDown("Fire1")) {
            // The ray comes from the camera on this same GameObject, and each card is tested
            // against its collider's axis-aligned bounds.
            Ray ray = this.camera.ScreenPointToRay(Input.mousePosition);
            for (int i = 0; i < allCards.Length; i++) {
                thisCard = allCards[i];
                Collider coll = thisCard.collider;
                if (coll) {
                    if (coll.bounds.IntersectRay(ray)) {
                        // While four picks wait for their two-second check, further clicks are
                        // ignored.
                        if (selectedCard4 != -1)
                            return;
                        myPlayingCard = ((PlayingCard)(thisCard.GetComponent("PlayingCard")));
                        // The face is set before the duplicate checks below, so clicking an
                        // already picked card shows it again without changing the picks.
                        myPlayingCard.setValueOfPlayingCardToChar(deck.Substring(i, 1));
                        if (selectedCard1 == -1) selectedCard1 = i;
                        else if (selectedCard2 == -1) {
                            if (selectedCard1 == i) return;
                            selectedCard2 = i;
                        }
                        else if (selectedCard3 == -1) {
                            if (selectedCard1 == i) return;
                            if (selectedCard2 == i) return;
                            selectedCard3 = i;
                        }
                        else if (selectedCard4 == -1) {
                            if (selectedCard1 == i) return;
                            if (selectedCard2 == i) return;
                            if (selectedCard3 == i) return;
                            selectedCard4 = i;
                        }
                        if (selectedCard4 != -1) {
                            // Matching compares only specialValue, the x of CharToPlayingCard: A,
                            // N, a and n all give 2, so any such four clear.
                            if (this.specialValue(selectedCard2) == this.specialValue(selectedCard1) && this.specialValue(selectedCard3) == this.specialValue(selectedCard2) && this.specialValue(selectedCard4) == this.specialValue(selectedCard3))
                                this.Invoke("HideCards", 2);
                            else
                                this.Invoke("ResetCards", 2);
                        }
                        // Only the first card the ray hits in allCards order is taken per click.
                        break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Maps A to M to x 2..14 with y 1, N to Z to x 2..14 with y 2, a to m with y 3 and n to z with
    /// y 4; any other string gives (0,0).
    /// </summary>
    public virtual Vector3 CharToPlayingCard(string c) {
        Vector3 returnVal = new Vector3();
        if (c == "A") {
            returnVal.x = 2;
            returnVal.y = 1;
        }
        else if (c == "B") {
            returnVal.x = 3;
            returnVal.y = 1;
        }
        else if (c == "C") {
            returnVal.x = 4;
            returnVal.y = 1;
        }
        else if (c == "D") {
            returnVal.x = 5;
            returnVal.y = 1;
        }
        else if (c == "E") {
            returnVal.x = 6;
            returnVal.y = 1;
        }
        else if (c == "F") {
            returnVal.x = 7;
            returnVal.y = 1;
        }
        else if (c == "G") {
            returnVal.x = 8;
            returnVal.y = 1;
        }
        else if (c == "H") {
            returnVal.x = 9;
            returnVal.y = 1;
        }
        else if (c == "I") {
            returnVal.x = 10;
            returnVal.y = 1;
        }
        else if (c == "J") {
            returnVal.x = 11;
            returnVal.y = 1;
        }
        else if (c == "K") {
            returnVal.x = 12;
            returnVal.y = 1;
        }
        else if (c == "L") {
            returnVal.x = 13;
            returnVal.y = 1;
        }
        else if (c == "M") {
            returnVal.x = 14;
            returnVal.y = 1;
        }
        else if (c == "N") {
            returnVal.x = 2;
            returnVal.y = 2;
        }
        else if (c == "O") {
            returnVal.x = 3;
            returnVal.y = 2;
        }
        else if (c == "P") {
            returnVal.x = 4;
            returnVal.y = 2;
        }
        else if (c == "Q") {
            returnVal.x = 5;
            returnVal.y = 2;
        }
        else if (c == "R") {
            returnVal.x = 6;
            returnVal.y = 2;
        }
        else if (c == "S") {
            returnVal.x = 7;
            returnVal.y = 2;
        }
        else if (c == "T") {
            returnVal.x = 8;
            returnVal.y = 2;
        }
        else if (c == "U") {
            returnVal.x = 9;
            returnVal.y = 2;
        }
        else if (c == "V") {
            returnVal.x = 10;
            returnVal.y = 2;
        }
        else if (c == "W") {
            returnVal.x = 11;
            returnVal.y = 2;
        }
        else if (c == "X") {
            returnVal.x = 12;
            returnVal.y = 2;
        }
        else if (c == "Y") {
            returnVal.x = 13;
            returnVal.y = 2;
        }
        else if (c == "Z") {
            returnVal.x = 14;
            returnVal.y = 2;
        }
        else if (c == "a") {
            returnVal.x = 2;
            returnVal.y = 3;
        }
        else if (c == "b") {
            returnVal.x = 3;
            returnVal.y = 3;
        }
        else if (c == "c") {
            returnVal.x = 4;
            returnVal.y = 3;
        }
        else if (c == "d") {
            returnVal.x = 5;
            returnVal.y = 3;
        }
        else if (c == "e") {
            returnVal.x = 6;
            returnVal.y = 3;
        }
        else if (c == "f") {
            returnVal.x = 7;
            returnVal.y = 3;
        }
        else if (c == "g") {
            returnVal.x = 8;
            returnVal.y = 3;
        }
        else if (c == "h") {
            returnVal.x = 9;
            returnVal.y = 3;
        }
        else if (c == "i") {
            returnVal.x = 10;
            returnVal.y = 3;
        }
        else if (c == "j") {
            returnVal.x = 11;
            returnVal.y = 3;
        }
        else if (c == "k") {
            returnVal.x = 12;
            returnVal.y = 3;
        }
        else if (c == "l") {
            returnVal.x = 13;
            returnVal.y = 3;
        }
        else if (c == "m") {
            returnVal.x = 14;
            returnVal.y = 3;
        }
        else if (c == "n") {
            returnVal.x = 2;
            returnVal.y = 4;
        }
        else if (c == "o") {
            returnVal.x = 3;
            returnVal.y = 4;
        }
        else if (c == "p") {
            returnVal.x = 4;
            returnVal.y = 4;
        }
        else if (c == "q") {
            returnVal.x = 5;
            returnVal.y = 4;
        }
        else if (c == "r") {
            returnVal.x = 6;
            returnVal.y = 4;
        }
        else if (c == "s") {
            returnVal.x = 7;
            returnVal.y = 4;
        }
        else if (c == "t") {
            returnVal.x = 8;
            returnVal.y = 4;
        }
        else if (c == "u") {
            returnVal.x = 9;
            returnVal.y = 4;
        }
        else if (c == "v") {
            returnVal.x = 10;
            returnVal.y = 4;
        }
        else if (c == "w") {
            returnVal.x = 11;
            returnVal.y = 4;
        }
        else if (c == "x") {
            returnVal.x = 12;
            returnVal.y = 4;
        }
        else if (c == "y") {
            returnVal.x = 13;
            returnVal.y = 4;
        }
        else if (c == "z") {
            returnVal.x = 14;
            returnVal.y = 4;
        }
        else {
            returnVal.x = 0;
            returnVal.y = 0;
        }
        return returnVal;
    }
    /// <summary>
    /// Reads the deck letter at cardInt and returns its x value, so y plays no part in matching.
    /// </summary>
    public virtual int specialValue(int cardInt) {
        string cardChar = deck.Substring(cardInt, 1);
        return (int)this.CharToPlayingCard(cardChar).x;
    }
    /// <summary>
    /// Three passes each rebuild deck by putting every letter at the front or back of a new string;
    /// Random.Range(0, 100) yields 0 to 99, so front wins 49 times in 100. Every letter survives,
    /// so the length stays 52.
    /// </summary>
    public virtual void shuffleAllCards() {
        string tempDeck = string.Empty;
        int i = 0;
        for (; i < deck.Length; i++) {
            if (Random.Range(0, 100) > 50) tempDeck = (deck.Substring(i, 1) + tempDeck);
            else tempDeck = (tempDeck + deck.Substring(i, 1));
        }
        deck = tempDeck;
        tempDeck = string.Empty;
        i = 0;
        for (; i < deck.Length; i++) {
            if (Random.Range(0, 100) > 50) tempDeck = (deck.Substring(i, 1) + tempDeck);
            else tempDeck = (tempDeck + deck.Substring(i, 1));
        }
        deck = tempDeck;
        tempDeck = string.Empty;
        i = 0;
        for (; i < deck.Length; i++) {
            if (Random.Range(0, 100) > 50) tempDeck = (deck.Substring(i, 1) + tempDeck);
            else tempDeck = (tempDeck + deck.Substring(i, 1));
        }
        deck = tempDeck;
    }
    public virtual void Main() {
    }
}
