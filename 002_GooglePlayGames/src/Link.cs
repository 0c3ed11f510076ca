public partial class Link {

	public string collegamento;
}
