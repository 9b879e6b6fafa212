// Stand-in for the maker's SelroTro.MotoDB.Dtos: one supplier symbol mapped to an article.
namespace SelroTro.MotoDB.Dtos
{
    public class DostawcaArtMapDto
    {
        public int ArtId { get; set; }
        public string Symbol { get; set; }
    }
}
