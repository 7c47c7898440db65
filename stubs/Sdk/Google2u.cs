// Stand-in for the Google2u runtime interfaces the generated localisation table implements.
namespace Google2u
{
    public interface IGoogle2uRow { }

    public interface IGoogle2uDB
    {
        IGoogle2uRow GetGenRow(string in_RowString);
    }
}
