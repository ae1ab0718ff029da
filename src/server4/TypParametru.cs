/*
 * Parameter kinds from Nic to Sklad, one enum value per effect kind.
 */
namespace server4
{
    public enum TypParametru { Nic, Happy, Credit, Terraform, Terraform_plus, Terraform_minus, Tezba, Production, Food, Science, Sklad }
}
