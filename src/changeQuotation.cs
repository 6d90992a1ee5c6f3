using UnityEngine;
using System.IO;
using System;

public class changeQuotation : MonoBehaviour {
	private StringReader reader;
	/// <summary>
	/// Holds exactly ten quotes; a file with more than ten lines overflows this array, and fewer
	/// leaves null entries that ChangeQuote would fail on. Static, so the shuffled order carries
	/// across scene loads with NextQuote.
	/// </summary>
	private static string[] alltext = new string[10];
	public GUIText Quotation;
	public GUIText Author;
	private string[] words;
	System.Random Randomize = new System.Random();
	/// <summary>
	/// Static, so the position in the shuffled order carries across scene loads; shuffling only
	/// happens when it is back at zero.
	/// </summary>
	public static int NextQuote;
	
	// Use this for initialization
	void Start ()
	{
		// The file is read and shuffled again only at the start of an order.
		if (NextQuote == 0)
		{
			TextAsset quotefile = (TextAsset)Resources.Load("Quotations", typeof(TextAsset));
			reader = new StringReader(quotefile.text);
			int i = 0;
			string line;
	        while ((line = reader.ReadLine()) != null) {
				alltext[i] = line;
				i++;
			}
		    reader.Close();
			//Shuffle text array
			shuffle();
		}
		ChangeQuote();
	}
	
	/// <summary>
	/// Fisher-Yates style swap of each slot, working from the end of the array toward the front.
	/// </summary>
	void shuffle(){
		int cnt = alltext.Length;
	    while(cnt > 0){
	        int index = Randomize.Next(0, cnt) % cnt;
	        cnt--;
	        string temp = alltext[index];
	        alltext[index] = alltext[cnt];
	        alltext[cnt] = temp;
	    }
	}
	
	/// <summary>
	/// Each line is "quote*author"; a line without '*' has no words[1] and throws.
	/// </summary>
	public void ChangeQuote(){
		words = alltext[NextQuote].Split('*');
		string quote = words[0];
		// Two-line quotes move the author label down from 0.36 to 0.33 to make room.
		if (quote.Contains("NEWLINE")){
			quote = quote.Replace("NEWLINE", "\n");
			Author.transform.position = new Vector2(0.1f, 0.33f);;
		}
		else Author.transform.position = new Vector2(0.1f, 0.36f);
		Quotation.text = quote;
		Author.text = words[1];
		NextQuote++;
		if (NextQuote > 9)
			NextQuote = 0;
	}
}
