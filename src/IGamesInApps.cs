/// <summary>
/// The store's product ids, in the order of its buy buttons; Store hands them in.
/// </summary>
public class IGamesInApps {
	public static IGamesInApps Instance=new IGamesInApps();
	public string[] allSkus;
}
