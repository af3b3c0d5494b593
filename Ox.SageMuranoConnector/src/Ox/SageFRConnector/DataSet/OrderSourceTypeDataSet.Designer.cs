namespace Ox.SageFRConnector.DataSet {
    public class OrderSourceTypeDataSet {
        public OrderSourceTypeDataSet() {
        }
    }
}
