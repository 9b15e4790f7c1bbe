/*
 * Pins down the resource server's and OpConst tables' lookups by their public results: collection
 * name to resource type, the string group ResourceType picks, and key or name searches with their
 * misses. Each test builds its own instance, so no state passes between tests.
 */
using Optima.ResourceService.OpConst;
using Xunit;

namespace ResourceServer.Tests
{
    public class ResourceServerTests
    {
        [Fact]
        public void ResourceTypeFromCollectionName_MapsNamesCaseInsensitively()
        {
            var rs = new global::ResourceServer.ResourceServer();
            Assert.Equal(8, rs.ResourceTypeFromCollectionName("cdnconst.kraje"));
            Assert.Equal(1, rs.ResourceTypeFromCollectionName("CDNCONST.WIZARDYPOLA"));
            // An empty collection name maps to 9, apart from the 0 an unknown name gets; the next
            // test reads from the group 9 selects.
            Assert.Equal(9, rs.ResourceTypeFromCollectionName(""));
            Assert.Equal(0, rs.ResourceTypeFromCollectionName("CDNCONST.INNE"));
        }

        [Fact]
        public void GetString_ReadsTheGroupChosenByResourceType()
        {
            var rs = new global::ResourceServer.ResourceServer();
            rs.ResourceType = rs.ResourceTypeFromCollectionName("CDNCONST.KRAJE");
            Assert.Equal("WIELKA BRYTANIA", rs.GetString("WIELKA_BRYTANIA"));
            // This key is found only in another group, so under type 8 the lookup yields null.
            Assert.Null(rs.GetString("Delegacja_NiePodano"));
            rs.ResourceType = rs.ResourceTypeFromCollectionName("");
            Assert.Equal("Nie podano", rs.GetString("Delegacja_NiePodano"));
            rs.ResourceType = 42;
            // A type outside the mapped values gives an empty string, not the null of a missing
            // key in a known group.
            Assert.Equal("", rs.GetString("Delegacja_NiePodano"));
        }
    }

    public class OpConstTests
    {
        [Fact]
        public void StatusyOdbiorcy_FindsByKeyAndByNameIgnoringCase()
        {
            var statusy = new OpConstStatusyOdbiorcy();
            Assert.Equal("Dostawa wewnątrzunijna", statusy.getItemByKey(3).name);
            Assert.Equal(3, statusy.getItemByName("DOSTAWA wewnątrzunijna").column);
            Assert.Null(statusy.getItemByKey(11));
            // Name lookup ignores case but needs the whole name: the prefix "Dostawa" finds
            // nothing.
            Assert.Null(statusy.getItemByName("Dostawa"));
        }

        [Fact]
        public void BnkFormatyRodzajeElementow_LeavesOutTheBzwbkChecksumOnRequest()
        {
            Assert.NotNull(new OpConstBnkFormatyRodzajeElementow().getItemByKey(30));
            // With both constructor flags true, item 30 drops out while other items, such as 3,
            // stay.
            var bezSumy = new OpConstBnkFormatyRodzajeElementow(true, true);
            Assert.Null(bezSumy.getItemByKey(30));
            Assert.Equal("Kwota płatności", bezSumy.getItemByKey(3).name);
        }
    }

    public class KrajeTests
    {
        [Fact]
        public void Kraje_LooksUpByCodeAndNamesWithTradeKind()
        {
            var kraje = new OpConstKraje();
            var pl = kraje.getItemBySkrot("PL");
            Assert.Equal("POLAND", pl.Nazwa);
            Assert.Equal("POLSKA", pl.NazwaPL);
            Assert.Equal(0, pl.Rodzaj);
            Assert.Same(pl, kraje.getItemByKey(pl.Id));
            Assert.Equal("DE", kraje.getItemByNazwaPL("NIEMCY").Skrot);
            Assert.Equal(1, kraje.getItemByNazwa("GERMANY").Rodzaj);
            Assert.Equal(2, kraje.getItemBySkrot("US").Rodzaj);
            // Unlike the name lookups, code lookup is case-sensitive: lower-case "pl" misses.
            Assert.Null(kraje.getItemBySkrot("pl"));
        }
    }
}
