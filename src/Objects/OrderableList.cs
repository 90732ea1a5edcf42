using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ReportTestingPlatform.Objects
{
    /// <summary>
    /// définition de l'ordre de tri d'une liste
    /// </summary>
    public enum OrderType { Asc = 1, Desc = -1 };

    /// <summary>
    /// Interface spécifiant une collection triable
    /// </summary>
    public interface IOrderableCollection
    {
        /// <summary>
        /// Holds the property used by the most recent Sort call; it is null when that name was not
        /// found.
        /// </summary>
        PropertyInfo PropertyOrder { get; set; }

        /// <summary>
        /// The enum values 1 and -1 are multiplied into the comparison result, so Desc reverses it.
        /// </summary>
        OrderType OrderType { get; set; }

        void Sort(string fieldName, OrderType orderType);
    }

    /// <summary>
    /// Cette classe permet de travailler sur les listes d'objets, principalement la comparaison par ID.
    /// Voici quelques méthodes utiles :
    /// IDExist : vérifier si un identifiant existe bien dans une liste d'objets.
    /// StringExist : vérifier si un objet est bien pésent dans une liste d'objets.
    /// StringExist : vérifier si une valeur existe bien dans une liste d'objets selon notre element.
    /// </summary>
    public class OrderableList<T> : List<T>, IOrderableCollection
    {
        private PropertyInfo _propertyOrder = null;
        private OrderType _orderType;

        /// <summary>
        /// renvoi la valeur de la propriété selon laquelle le tri s'effectue.
        /// </summary>
        public PropertyInfo PropertyOrder
        {
            set { _propertyOrder = value; }
            get { return _propertyOrder; }
        }

        /// <summary>
        /// renvoi l'ordre dans lequel est effectué le tri
        /// </summary>
        public OrderType OrderType
        {
            set { _orderType = value; }
            get { return _orderType; }
        }

        /// <summary>
        /// Compares fields found by name, not properties, and uses the field lookup from obj's type
        /// on every element. A missing field throws; a null value matches a null value only.
        /// </summary>
        public bool IDExist(object obj, string obj_id)
        {
            bool nExist = false;
            for (int i = 0; i < this.Count; i++)
            {
                System.Reflection.FieldInfo info = obj.GetType().GetField(obj_id, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                // Comparison goes through ToString, so 5 and "5" count as equal. The loop keeps
                // going after a match.
                if (Equals(info.GetValue(obj)?.ToString(), info.GetValue(this.ElementAt(i))?.ToString()))
                    nExist = true;
            }
            return nExist;
        }

        public bool StringExist(object obj)
        {
            bool nExist = false;
            for (int i = 0; i < this.Count; i++)
            {
                // Uses Equals on each element, which for reference types means identity unless the
                // type overrides it.
                if (this.ElementAt(i).Equals(obj))
                    nExist = true;
            }
            return nExist;
        }

        public bool StringExist(object obj, string ColumnName)
        {
            // Relies on the underscore convention for backing fields: ColumnName "groupe" looks up
            // field "_groupe".
            string fieldName = "_" + ColumnName;
            bool nExist = false;
            for (int i = 0; i < this.Count; i++)
            {
                // A null field value matches a null obj only.
                if (Equals(this.ElementAt(i).GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(this.ElementAt(i)), obj))
                {
                    nExist = true;
                    break;
                }
            }
            return nExist;
        }

        /// <summary>
        /// réalise le triage de la liste selon le nom du champ et d'un ordre de tri. La liste est modifiée.
        /// </summary>
        /// <remarks>
        /// si fieldName n'existe pas, la liste n'est pas triée
        /// </remarks>
        /// <param name="fieldName"></param>
        /// <param name="orderType"></param>
        public void Sort(string fieldName, OrderType orderType)
        {
            this.OrderType = orderType;
            // The lookup is case-sensitive and covers public properties only, so the name must
            // match the property exactly.
            PropertyOrder = typeof(T).GetProperty(fieldName);
            if (PropertyOrder != null)
                Sort(this.Compare);
        }

        /// <summary>
        /// Fonction de comparaison appelée par la méthode native de tri.
        /// </summary>
        /// <remarks>
        /// La comparaison s'effectue sur les valeurs des 2 propriétés correspondant aux 2 objets en train d'être comparés.
        /// </remarks>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        private int Compare(T t1, T t2)
        {
            // on récupère les 2 objets à comparer
            Object obj1 = this.PropertyOrder.GetValue(t1, null);
            Object obj2 = this.PropertyOrder.GetValue(t2, null);
            // A null value ranks below any other, as CompareTo ranks a null obj2; the sort is only
            // reliable if the other values are IComparable.
            if (obj1 == null)
                return (obj2 == null ? 0 : -1) * (int)this.OrderType;
            IComparable iComparable = obj1 as IComparable;
            if (iComparable != null)
                return iComparable.CompareTo(obj2) * (int)this.OrderType;
            else
                return 0;
        }
    }
}
