/*
 * Ground or space; ctrida.Typstrojeobec_get maps Tank and Infantry to Ground.
 */
namespace server4
{
    public enum TypStrojeObec { Ground, Space }
}
